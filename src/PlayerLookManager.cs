/*
 * Each frame aims the Animator's look-at IK at a point along the main camera's view, blended by
 * the inspector weights.
 */
using System;
using Invector;
using UnityEngine;

public class PlayerLookManager : MonoBehaviour
{
    [Range(0, 1)] public float lookWeight;
    [Range(0, 1)] public float bodyWeight;
    [Range(0, 1)] public float headWeight;
    [Range(0, 1)] public float eyesWeight;
    [Range(0, 1)] public float clampWeight;
    [SerializeField] Animator anim = null;

    private Vector3 lookAtPoint;

    private void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        Ray ray = new Ray(Camera.main.transform.position, Camera.main.transform.forward);

        // OnAnimatorIK reads this point 15 units ahead. It runs only when an Animator layer has IK
        // Pass enabled.
        lookAtPoint = ray.GetPoint(15f);
    }

    void OnAnimatorIK()
    {
        anim.SetLookAtWeight(lookWeight, bodyWeight, headWeight, eyesWeight, clampWeight);
        anim.SetLookAtPosition(lookAtPoint);
    }
}
