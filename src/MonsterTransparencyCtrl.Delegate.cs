/// <summary>Called when MonsterTransparencyCtrl's fade-out has finished.</summary>
public delegate void finishDelegate();
