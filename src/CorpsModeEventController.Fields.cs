using System.Collections.Generic;
using UnityEngine;

public partial class CorpsModeEventController
{
    // The model's transforms by name, handed to the effects its animation events spawn.
    private Dictionary<string, Transform> mChildTranstroms;
    private List<CorpsEffectController> mChildEffectList;
    private Animator mAnimator;
    private string mInitAnimationName = string.Empty;
}
