/*
 * Forwards socket messages, whose body is an int key and a ByteBuffer, to the method OnSocket of
 * Network through Util.CallMethod.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;


public class SocketCommand : ControllerCommand
{

    public SocketCommand()
    {

    }

    public override void Execute(IMessage message)
    {
        object body = message.Body;
        if (body == null)
        {
            return;
        }
        // A body of any other type makes this cast throw.
        KeyValuePair<int, ByteBuffer> vm = (KeyValuePair<int, ByteBuffer>)body;
        Util.CallMethod("Network", "OnSocket", vm.Key, vm.Value);
       
    }
}
