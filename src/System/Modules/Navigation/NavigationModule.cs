/*
 * Base for ship movement components. It requires a Rigidbody2D and caches it on Start before the
 * base start logic runs, and it holds the Spacecraft model whose values subclasses read.
 */
using Assets.Scripts.IOToolkit.Views;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Navigation
{
    [RequireComponent(typeof(Rigidbody2D))]
    public abstract class NavigationModule : ViewBase
    {
        protected Rigidbody2D Rigidbody2D;
        
        public Models.Spacecraft.Spacecraft Spacecraft;


        protected override void Start()
        {
            Rigidbody2D = GetComponent<Rigidbody2D>();
            base.Start();
        }


    }
}
