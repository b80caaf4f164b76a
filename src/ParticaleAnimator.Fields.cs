/*
 * Holds a private ParticleSystem reference and a double time value, zero by default.
 */
using UnityEngine;

public partial class ParticaleAnimator
{
    private ParticleSystem particle;
    private double lastTime;
}
