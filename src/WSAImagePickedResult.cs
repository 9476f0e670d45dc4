/// <summary>
/// Result type that has only an empty constructor and carries no data.
/// </summary>
public class WSAImagePickedResult {
	
	public WSAImagePickedResult() {
		
	}
}
