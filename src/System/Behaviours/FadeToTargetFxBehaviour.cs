/*
 * Moves an effect toward Target at Speed units per second while fading its material colour from
 * white to transparent over Lifetime seconds. The object is destroyed once it gets within
 * _minDistance of the target or its age reaches Lifetime.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours{
public class FadeToTargetFxBehaviour : MonoBehaviour {

    public Transform Target;
    protected Color EndColor = new Color(1f, 1f, 1f, 0.0f);
    protected Color StartColor = Color.white;
    public float Lifetime;
    protected Renderer Renderer;

    public float _minDistance = 0.25f;
    private Vector2 _targetPosition;
    private float _time;
    public float Speed;

    protected void Awake()
    {
        Renderer = GetComponent<Renderer>();
    }

    void Update(){

        if (Target != null)
        {
            // The last known position is kept if Target becomes null, so the effect still finishes
            // its flight.
            _targetPosition = Target.position;
        }

        if (Vector2.Distance(transform.position,_targetPosition)<_minDistance)
        {
            Destroy(gameObject);
        }

        transform.position = Vector2.MoveTowards(transform.position, _targetPosition, Speed*Time.deltaTime);

        // Skipped when Lifetime is 0 to avoid dividing by zero; such an effect is then destroyed
        // on its first frame by the age check.
        if (Lifetime != 0)
        {
            Renderer.material.color = Color.Lerp(StartColor, EndColor, (_time / Lifetime));
        }
        _time +=Time.deltaTime;

        // destroy effect after lifetime
        if (_time >= Lifetime)
        {
            Destroy(gameObject);
        }
    }
}

}
