/*
 * Runs coroutines, optionally after a delay, from code that is not a MonoBehaviour. Each call
 * creates its own GameObject carrying a CoroutinerInstance, which waits, runs the given enumerator
 * as a nested coroutine and then destroys that GameObject. CallAfter wraps an action in a one-step
 * enumerator.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.System.Helpers
{
    public class Coroutiner
    {
        public static Coroutine StartCoroutine(IEnumerator iterationResult, float delay = 0)
        {
            var go = new GameObject("Coroutiner");
            CoroutinerInstance cI = go.AddComponent(typeof(CoroutinerInstance)) as CoroutinerInstance;
            
            return cI.ProcessWork(iterationResult, delay);
        }

        public static Coroutine CallAfter(Action action, float delay)
        {
            return StartCoroutine(MakeCoroutine(action), delay);
        }

        public static Coroutine CallAfter<T>(Action<T> action, float delay, T param)
        {
            // The lambda captures param when CallAfter is called; it is not read again later.
            return StartCoroutine(MakeCoroutine(() => action(param)), delay);
        }

        private static IEnumerator MakeCoroutine(Action c)
        {
            // The action runs when the enumerator first advances, that is, after any delay; the
            // following yield lets the coroutine finish one frame later.
            c();

            yield return 0;
        }
    }

    public class CoroutinerInstance : MonoBehaviour
    {
        public Coroutine ProcessWork(IEnumerator iterationResult, float delay = 0)
        {
            return StartCoroutine(DoProcessWork(iterationResult, delay));
        }

        IEnumerator DoProcessWork(IEnumerator iterationResult, float delay = 0)
        {
            // With zero or negative delay there is no wait, so Unity runs the work synchronously,
            // up to its first yield, inside the StartCoroutine call.
            if (delay > 0)
            {
                yield return new WaitForSeconds(delay);
            }

            yield return StartCoroutine(DestroyWhenComplete(iterationResult));
        }

        public IEnumerator DestroyWhenComplete(IEnumerator iterationResult)
        {
            yield return StartCoroutine(iterationResult);

            // The host GameObject is destroyed only after the nested coroutine completes, and
            // destroying it also ends its coroutines.
            Destroy(gameObject);
        }
    }
}
