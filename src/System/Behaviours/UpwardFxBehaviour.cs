/*
 * Fades the object's material color from white to transparent over LifeTime seconds while lifting
 * it. Once elapsed time exceeds LifeTime it destroys the object, and subclasses can override
 * SetPosition to change the motion.
 */
namespace Assets.Scripts.System.Behaviours
{
    using UnityEngine;

    public class UpwardFxBehaviour : MonoBehaviour
    {
        public float LifeTime = 0.5f;
        public float Speed = 0.1f;

        protected Color EndColor = new Color(1f, 1f, 1f, 0f);
        protected Color StartColor = Color.white;
        protected float MyTime = 0;
        protected Renderer Renderer;

        protected void Awake()
        {
            this.Renderer = GetComponent<Renderer>();
        }

        protected virtual void SetPosition()
        {
           // Steps by Speed times total elapsed time, so the rise speeds up: with Speed 0.1, at
           // 0.5 s each frame moves 0.05 units.
           transform.position = 
               transform.position + Vector3.up * this.Speed * this.MyTime;
        }

        void Update()
        {
            this.MyTime += Time.deltaTime;
            this.Renderer.material.color = Color.Lerp(
                this.StartColor,
                this.EndColor,
                this.MyTime / this.LifeTime);
            this.SetPosition();

            if (this.MyTime > this.LifeTime)
            {
                Destroy(this.gameObject);
            }
        }
    }
}
