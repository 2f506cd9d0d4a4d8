using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MoneyTests
{
	[Fact]
	public void AddMoneyBooksIncomeAndExpensesByType()
	{
		Engine.Reset();
		GameObject main = new GameObject("Main");
		mainScript mS_ = (mainScript)main.AddComponent(typeof(mainScript));
		mS_.money = 1000;

		mS_.AddMoney(0, 500);
		Assert.Equal(1500, mS_.money);
		Assert.Equal(500, mS_.jbUmsatzVerkauf);

		mS_.AddMoney(5, 200);
		Assert.Equal(1300, mS_.money);
		Assert.Equal(200, mS_.mbAusgabenBuero);

		mS_.AddMoney(99, 700);
		Assert.Equal(1300, mS_.money);
	}
}
