/*
 * Carries a key string and an ordered list of untyped parameters, starting empty.
 */
using System.Collections.Generic;

public class ThreadEvent
{
    public string Key;
    public List<object> evParams = new List<object>();
}
