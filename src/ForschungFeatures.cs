/// <summary>
/// Named research features; ServerMicroservices is the server feature that unlocks the server room (freischaltungScript).
/// </summary>
public enum ForschungFeatures {
	ServerMicroservices = 16
}
