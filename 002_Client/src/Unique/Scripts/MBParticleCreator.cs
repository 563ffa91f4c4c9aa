using UnityEngine;

namespace Unique.Scripts
{
    /// <summary>
    /// Starts the particle systems under it; Reset plays them again from the start.
    /// </summary>
    public class MBParticleCreator : MonoBehaviour
    {
        public void Reset()
        {
            foreach (ParticleSystem particle in GetComponentsInChildren<ParticleSystem>(true))
            {
                particle.Stop(false);
                particle.Play(false);
            }
        }
    }
}
