/*
 * Drifts its object right at Speed units per second. Once swapT seconds pass, it spawns the next
 * ship prefab from the Spacecrafts resources at the same pose, gives it a copy of this component
 * and destroys itself. The queue is shared by reference and rotated on each swap, so the ships
 * cycle in order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.IOToolkit.Views;

namespace Assets.Scripts.Unity.Debugging
{
public class SwapSpacecraftsOverTime : ViewBase {

  private float _time;
  public Queue<string> Swaps;
  public bool IsFirst = true;

  public float swapT = 0.12f;
  public float Speed = 1.5f;

  // Use this for initialization
  void Start () {
    if(IsFirst)
    {
      Swaps = new Queue<string>();

      Swaps.Enqueue("Lotus");
      Swaps.Enqueue("Corvette");
      Swaps.Enqueue("Erebus");
      Swaps.Enqueue("Kilgore");
      Swaps.Enqueue("Lily");
      Swaps.Enqueue("Dove");
      Swaps.Enqueue("Eagle");
      Swaps.Enqueue("StarFury");
      Swaps.Enqueue("Stag");
    }
  }

  // Update is called once per frame
  void Update () {
    _time += Time.deltaTime;
    transform.position += new Vector3(Speed * Time.deltaTime, 0, 0);

    if(_time >= swapT)
    {
      Swap();
    }
  }

  private void Swap()
  {
    string toSwap = Swaps.Dequeue();
    var ship = (GameObject)Instantiate(Resources.Load("Spacecrafts/" + toSwap), transform.position, transform.rotation);
    Swaps.Enqueue(toSwap);

    ship.transform.parent = transform.parent;
    var ania = ship.GetComponent<Animator>();
    ania.SetTrigger("IsPlayer");

    var c = ship.AddComponent<SwapSpacecraftsOverTime>();
    // Start on the new component runs after these assignments, so IsFirst false stops it
    // rebuilding the queue. Speed is not copied and returns to its default.
    c.IsFirst = false;
    c.Swaps = Swaps;
    c.swapT = swapT;

    Destroy(this.gameObject);
  }
}
}
