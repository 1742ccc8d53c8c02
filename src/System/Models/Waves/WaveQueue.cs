/*
 * A queue of waves with no members of its own, so waves come out in the order they were enqueued.
 */
using System.Collections.Generic;

namespace Assets.Scripts.System.Models.Waves
{
    public class WaveQueue : Queue<Wave>
    {
        
    }
}
