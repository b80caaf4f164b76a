/*
 * HeroAI subclass with no members of its own; it behaves exactly as HeroAI.
 */
using LuaFramework;
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace LuaFramework
{
    public class HeroAIGoldenSwordman : HeroAI
    { }
}
