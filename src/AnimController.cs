using UnityEngine;

/// <summary>
/// Script of the customer's serving animation; its last frame asks CheckOrder to judge the order.
/// </summary>
public class AnimController : MonoBehaviour {

	public static bool CheckForOrder = false;

	/// <summary>
	/// Animation event at the end of the serving animation.
	/// </summary>
	void AnimEnd()
	{
		CheckForOrder = true;
	}
}
