/// <summary>
/// Base class whose virtual Operate and Reset do nothing unless overridden.
/// </summary>
public class RunloopObserver
{
    public bool recycle;

	public RunloopObserver()
	{
	}

	virtual public void Operate()
	{
	}

	virtual public void Reset()
	{
	}
}
