/*
 * View component with an empty Start, so attaching it adds no behaviour.
 */
using UnityEngine;
using Assets.Scripts.IOToolkit.Views;

namespace Assets.Scripts.Unity.Debugging
{
public class DisableHUD : ViewBase {

  void Start () {
  }
}
}
