/*
 * Callbacks for a gaze pointer: enabling and disabling, gaze start, stay and exit on a target
 * object with its hit point, and trigger start and end for a camera.
 */
using UnityEngine;

public interface ICardboardPointer {

  void OnGazeEnabled();

  void OnGazeDisabled();

  void OnGazeStart(Camera camera, GameObject targetObject, Vector3 intersectionPosition);

  void OnGazeStay(Camera camera, GameObject targetObject, Vector3 intersectionPosition);

  void OnGazeExit(Camera camera, GameObject targetObject);

  void OnGazeTriggerStart(Camera camera);

  void OnGazeTriggerEnd(Camera camera);
}
