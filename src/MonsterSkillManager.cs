/*
 * Spawns timed visual effects for a punch and a jump landing, then hands the effect point and a
 * radius to ApplyExplosionEffect, which deals fixed damage to AI characters inside that sphere.
 * The punch uses punchForcePoint and punchForceArea; the jump uses the monster's own position and
 * jumpForceArea.
 */
using System;
using Invector;
using UnityEngine;

public class MonsterSkillManager : MonoBehaviour
{
    [Range(0, 10)][SerializeField] float punchForceArea = 0f;
    [Range(0, 15)][SerializeField] float jumpForceArea = 0f;
    [SerializeField] GameObject punchEffect = null, jumpEffect = null, jumpRingEffect = null;
    [SerializeField] Transform punchForcePoint = null;

    public void PunchEffect()
    {
        Debug.Log("Punch Effect...");

        // Rotated 180 degrees about Y and removed after 3 seconds.
        var effect = Instantiate(punchEffect, punchForcePoint.position, Quaternion.Euler(0f, 180f, 0f));
        Destroy(effect, 3f);

        ApplyExplosionEffect(punchForcePoint.position, punchForceArea, 0);
    }

    public void OnPunchEffect() { Debug.Log("OnPunch Effect called..."); }

    public void ShowJumpCrack()
    {
        // Both effects sit 0.05 units above the monster's origin and are rotated 90 degrees about
        // X.
        var jumpEffects = Instantiate(jumpEffect,
                                      new Vector3(transform.position.x, transform.position.y + 0.05f, transform.position.z),
                                      Quaternion.Euler(90f, 0f, 0f));

        var jumpRingEffects = Instantiate(jumpRingEffect,
                                          new Vector3(transform.position.x, transform.position.y + 0.05f, transform.position.z),
                                          Quaternion.Euler(90f, 0f, 0f));

        // The crack stays 10 seconds, the ring only 3.
        Destroy(jumpEffects, 10f);
        Destroy(jumpRingEffects, 3f);

        ApplyExplosionEffect(transform.position, jumpForceArea, 1);

        Debug.Log("OnShow Jump effect called...");
    }

    void ApplyExplosionEffect(Vector3 position, float radius, int type)
    {
        // With a radius of 0 (the default), only colliders touching the point are found.
        var colliders = Physics.OverlapSphere(position, radius);

        foreach (Collider nearbyObject in colliders)
        {
            var rb = nearbyObject.gameObject.GetComponent<Rigidbody>();

            if (rb)
            {
                int dmgPoints = 0;

                // Type 0 (punch) gives 5 points, type 1 (jump) gives 15, and any other type gives
                // 0.
                switch (type)
                {
                    case 0:
                        dmgPoints = 5;
                        break;

                    case 1:
                        dmgPoints = 15;
                        break;

                    default: break;
                }

                // The damage ignores defense, triggers ragdoll, names this monster as sender and
                // hits at the target's origin.
                Damage dmg = new Damage(dmgPoints);
                dmg.ignoreDefense = true;
                dmg.sender = transform;
                dmg.activeRagdoll = true;
                dmg.hitPosition = nearbyObject.transform.position;

                // Damage reaches only objects with both a Rigidbody and a v_AIController. No
                // physics force is applied.
                if (nearbyObject.GetComponent<v_AIController>())
                {
                    nearbyObject.gameObject.GetComponent<v_AIController>().TakeDamage(dmg, true);
                }
            }
        }
    }
}
