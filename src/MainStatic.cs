using UnityEngine;

public class MainStatic : MonoBehaviour {

	/// <summary>
	/// Singleton reference shared by all scenes.
	/// </summary>
	public static MainStatic mainStatic;
	public static bool CHECK_VOLUM = true;
	// Use this for initialization
	void Start () {
		//MainStatic mài tạo ra có thể tồn tại ở nhìu scene nàh, và bản sao của nó cũng xuất hiện nhiều lần
		// những mình chỉ muốn có 1 bản duy nhất, nên dùng singleton
		//kiểm tra giá trị, nếu bằng null nghĩa là đầu tiên
		if (mainStatic == null) {
			mainStatic = this;
		}
		//ko cho phép tạo ra nhiều hơn 1 thằng mainStatic(đối tượng singleton)
		else if (mainStatic != this) {
			// DontDestroyOnLoad below still runs on a duplicate, but the Destroy call already
			// queued removes it at the end of the frame.
			Destroy (gameObject);    
		}
		//keep static objects that we can access all throughout the game
		//để nó không bị phá huỷ khi chuyển level
		DontDestroyOnLoad (gameObject);   
	}
	
}
