namespace LuaFramework
{
    /// <summary>
    /// Makes a unit's AI from its script name: the units with their own HeroAI subclass get it,
    /// every other unit the plain HeroAI. The AI is initialised for the unit before it is returned.
    /// </summary>
    public class HeroAIFactory
    {
        public static readonly HeroAIFactory Inst = new HeroAIFactory();

        public HeroAI CreateAI(CUnit unit, string script)
        {
            HeroAI ai;
            switch (script)
            {
                case "CGoldenSwordman": ai = new HeroAIGoldenSwordman(); break;
                case "CHackbuteer": ai = new HeroAIHackbuteer(); break;
                default: ai = new HeroAI(); break;
            }
            ai.Init(unit);
            return ai;
        }
    }
}
