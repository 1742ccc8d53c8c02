/*
 * Scrolls the shield material's _Offset each frame by iSpeed per second, wrapped into the range 0
 * to 1 by Mathf.Repeat.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
	public class ShieldUvAnimation : MonoBehaviour
	{
		public GameObject iShield;
		public float iSpeed = 0f;

		Material mMaterial;
		float mTime;

		void Start()
		{
			mMaterial = iShield.GetComponent<Renderer>().material;
			mTime = 0f;
		}

		// Update is called once per frame
		void Update()
		{
			mTime += Time.deltaTime * iSpeed;
			mMaterial.SetFloat("_Offset", Mathf.Repeat(mTime, 1.0f));
		}
	}
}
