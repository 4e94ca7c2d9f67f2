/*
 * Declares a component that holds only a private ArrowControl field and has no behaviour.
 */
using UnityEngine;

public class Trigger : MonoBehaviour {


	ArrowControl arrower;
}
