using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class ParticleSystemMultiplier : MonoBehaviour
    {
        // a simple script to scale the size, speed and lifetime of a particle system

		public float multiplier = 1.0f;


        private void Start()
        {
            ParticleSystem[] systems = GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem system in systems)
            {
                ParticleSystem.MainModule mainModule = system.main;
                mainModule.startSizeMultiplier = multiplier;
                mainModule.startSpeedMultiplier = multiplier;
                // Lifetime scales half as far: multiplier 3 gives 2, and 0.5 gives 0.75.
                mainModule.startLifetimeMultiplier = Mathf.Lerp(multiplier, 1.0f, 0.5f);

                // update the particle system
                system.Clear();
                // Clear then Play restarts each system so the new start values apply at once.
                system.Play();
            }
        }
    }
}
