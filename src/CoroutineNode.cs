using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/*
* The state class for individual coroutines, this wraps the actual fiber
* instance for a given coroutine invocation.
*/
public class CoroutineNode {
	/// <summary>
	/// These two links form a doubly linked list of active invocations.
	/// </summary>
	public CoroutineNode listPrevious; // for coroutine invokation list
	public CoroutineNode listNext; // for coroutine invokation list
	
	public IEnumerator fiber;     // the fiber that we want to run
	public bool finished;   // is this coroutine finished
	
	/// <summary>
	/// These are wait conditions. A value of -1 means no frame or time wait is set.
	/// </summary>
	public CoroutineNode waitForCoroutine; 	// a coroutine to wait for
	public int waitForFrame = -1;  		// a frame number to wait for
	public float waitForTime = -1.0f;    // a time to wait for
	
	
	/* a single coroutine, which may be linked as a stack to a parent */
	public CoroutineNode(IEnumerator _fiber) {
		fiber = _fiber;
	}
}
