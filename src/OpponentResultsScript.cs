/*
 * An empty MonoBehaviour; added to a GameObject, it adds no behaviour.
 */
using UnityEngine;

public class OpponentResultsScript : MonoBehaviour {

}
