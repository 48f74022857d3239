/*
 * Moves this object through the child transforms of path in order. Each frame it eases toward the
 * current child with a lerp, and it advances once it is within 0.01 units. After the last child it
 * loops back to the first, or it stops when stopAtEnd is set.
 */
using UnityEngine;
using System.Collections;

public class pathMover_c : MonoBehaviour {

	public bool stopAtEnd;
	public int myValue;
	public bool quick;

	public Transform path;

	private float moveSpeed;
	public ArrayList pathNodes = new ArrayList();

	private int pathNodeCount;

	private int currentPathNode;
	private Transform targetNode;

	void nextPathNode(){
		currentPathNode +=1;
		if (currentPathNode >= pathNodeCount) {
			if (stopAtEnd) {
				targetNode = null;
			} else {
				currentPathNode = 0;
			}
		}
		if (targetNode) {
			targetNode = path.GetChild (currentPathNode);
		}
	}

	void Start () {

		if (quick) {
			moveSpeed = 1.5f;
		} else {
			moveSpeed = 0.75f;
		}

		pathNodeCount = path.childCount;


		gameObject.tag = "mover";
		// Start sets child 0 and then calls nextPathNode straight away, so the first target is
		// child 1, or child 0 again when path has only one child.
		targetNode = path.GetChild (currentPathNode);
		nextPathNode ();
	}

	void Update () {

		if (targetNode) {
			transform.position = Vector3.Lerp (transform.position, targetNode.position, moveSpeed * Time.deltaTime);
			float dist = Vector3.Distance (transform.position, targetNode.position);
			if (dist < .01f) {
				nextPathNode ();
			}
		}

	}
}
