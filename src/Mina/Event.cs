using System;
using System.Collections.Generic;
using System.Reflection;

namespace Mina
{
	/// <summary>
	/// Named events between the game and the network layer. A listener is an object and the name of
	/// one of its methods; firing queues a call for each listener registered at that moment, and the
	/// queue is run by processInEvents / processOutEvents on the thread that calls them.
	/// "In" events are fired by the game (main thread); "out" events come from the Mina client and
	/// may be fired from socket threads, so both sides are locked.
	/// </summary>
	public class Event
	{
		public struct Pair
		{
			public object obj;
			public string funcname;
			public MethodInfo method;
		}

		public struct EventObj
		{
			public Pair info;
			public string eventname;
			public object[] args;
		}

		static Dictionary<string, List<Pair>> events_out = new Dictionary<string, List<Pair>>();
		static Dictionary<string, List<Pair>> events_in = new Dictionary<string, List<Pair>>();

		static LinkedList<EventObj> firedEvents_out = new LinkedList<EventObj>();
		static LinkedList<EventObj> firedEvents_in = new LinkedList<EventObj>();

		public static bool registerOut(string eventname, object obj, string funcname)
		{
			return register(events_out, eventname, obj, funcname);
		}

		public static bool registerIn(string eventname, object obj, string funcname)
		{
			return register(events_in, eventname, obj, funcname);
		}

		public static bool deregisterOut(object obj)
		{
			return deregister(events_out, firedEvents_out, obj);
		}

		public static bool deregisterIn(string eventname, object obj, string funcname)
		{
			return deregister(events_in, firedEvents_in, eventname, obj, funcname);
		}

		public static bool deregisterIn(object obj)
		{
			return deregister(events_in, firedEvents_in, obj);
		}

		public static void fireOut(string eventname, params object[] args)
		{
			fire(events_out, firedEvents_out, eventname, args);
		}

		public static void fireIn(string eventname, params object[] args)
		{
			fire(events_in, firedEvents_in, eventname, args);
		}

		public static void clearFiredEvents()
		{
			lock (events_out)
			{
				firedEvents_out.Clear();
			}
			lock (events_in)
			{
				firedEvents_in.Clear();
			}
		}

		public static void processOutEvents()
		{
			process(events_out, firedEvents_out);
		}

		public static void processInEvents()
		{
			process(events_in, firedEvents_in);
		}

		static bool register(Dictionary<string, List<Pair>> events, string eventname, object obj, string funcname)
		{
			Pair pair = new Pair();
			pair.obj = obj;
			pair.funcname = funcname;
			pair.method = obj.GetType().GetMethod(funcname, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (pair.method == null)
			{
				Dbg.ERROR_MSG("Event::register: " + obj + " has no method " + funcname + " for event " + eventname);
				return false;
			}

			lock (events)
			{
				List<Pair> lst;
				if (!events.TryGetValue(eventname, out lst))
				{
					lst = new List<Pair>();
					events.Add(eventname, lst);
				}
				lst.Add(pair);
			}
			return true;
		}

		static bool deregister(Dictionary<string, List<Pair>> events, LinkedList<EventObj> fired, string eventname, object obj, string funcname)
		{
			lock (events)
			{
				List<Pair> lst;
				if (!events.TryGetValue(eventname, out lst))
					return false;

				int n = lst.RemoveAll(p => p.obj == obj && p.funcname == funcname);
				removeFired(fired, obj, eventname, funcname);
				return n > 0;
			}
		}

		static bool deregister(Dictionary<string, List<Pair>> events, LinkedList<EventObj> fired, object obj)
		{
			lock (events)
			{
				int n = 0;
				foreach (List<Pair> lst in events.Values)
					n += lst.RemoveAll(p => p.obj == obj);
				removeFired(fired, obj, null, null);
				return n > 0;
			}
		}

		// Calls already queued for a listener that has gone are dropped with it.
		static void removeFired(LinkedList<EventObj> fired, object obj, string eventname, string funcname)
		{
			LinkedListNode<EventObj> node = fired.First;
			while (node != null)
			{
				LinkedListNode<EventObj> next = node.Next;
				EventObj e = node.Value;
				if (e.info.obj == obj && (eventname == null || (e.eventname == eventname && e.info.funcname == funcname)))
					fired.Remove(node);
				node = next;
			}
		}

		static void fire(Dictionary<string, List<Pair>> events, LinkedList<EventObj> fired, string eventname, object[] args)
		{
			lock (events)
			{
				List<Pair> lst;
				if (!events.TryGetValue(eventname, out lst))
					return;

				foreach (Pair pair in lst)
				{
					EventObj eobj = new EventObj();
					eobj.info = pair;
					eobj.eventname = eventname;
					eobj.args = args;
					fired.AddLast(eobj);
				}
			}
		}

		static void process(Dictionary<string, List<Pair>> events, LinkedList<EventObj> fired)
		{
			// Handlers may fire or (de)register while they run: take what is queued now and run it
			// outside the lock. What they fire waits for the next call.
			EventObj[] doing;
			lock (events)
			{
				if (fired.Count == 0)
					return;
				doing = new EventObj[fired.Count];
				fired.CopyTo(doing, 0);
				fired.Clear();
			}

			foreach (EventObj eobj in doing)
			{
				try
				{
					eobj.info.method.Invoke(eobj.info.obj, eobj.args);
				}
				catch (Exception e)
				{
					Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
					Dbg.ERROR_MSG("Event::process: event=" + eobj.eventname + " " + eobj.info.obj + "." + eobj.info.funcname + ": " + inner);
				}
			}
		}
	}
}
