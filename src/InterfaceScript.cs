using UnityEngine;

/// <summary>
/// Holds the interface's panels; registers itself as Scripts.interfaceScript when it wakes.
/// </summary>
public class InterfaceScript : MonoBehaviour {

	public GameObject shopPanel;

	void Awake()
	{
		Scripts.interfaceScript = this;
	}
}
