/// <summary>
/// Names target app stores; Google is listed first, so it is the zero default.
/// </summary>
public enum Store {
	Google,
	Amazon, 
	iOS
}
