// Stand-ins for the Invector controller asset and the ads integration.
using UnityEngine;

namespace Invector
{
    public class Damage(int value)
    {
        public int damageValue = value;
        public bool ignoreDefense, activeRagdoll;
        public Transform sender;
        public Vector3 hitPosition;
    }

    public class v_AIController : MonoBehaviour
    {
        public float currentHealth = 100;
        public void TakeDamage(Damage damage, bool hitReaction) => currentHealth -= damage.damageValue;
    }
}

public class v3rdPersonCamera : MonoBehaviour
{
    public float xMouseSensitivity = 3, yMouseSensitivity = 3;
}

public class IntegrationManager : MonoBehaviour
{
    public static IntegrationManager Instance => FindObjectOfType<IntegrationManager>();
    public void ReplayButton() => Debug.Log("Ads: replay button");
    public void HomeButton() => Debug.Log("Ads: home button");
}
