/*
 * Contract for creating a game object at a given position and returning it.
 */
using UnityEngine;

namespace Factory {
  public interface ObjectFactory
  {
    GameObject Spawn (Vector3 pos);
  }
}
