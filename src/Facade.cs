using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Registry of named managers (components on the "GameManager" object) and of the commands run
/// for message names.
/// </summary>
public class Facade {
    private GameObject m_gameManager;
    private Dictionary<string, Component> m_managers = new Dictionary<string, Component>();
    private Dictionary<string, Type> m_commands = new Dictionary<string, Type>();

    protected Facade() {
        InitFramework();
    }

    protected virtual void InitFramework() {
    }

    /// <summary>
    /// The object the managers live on: the start scene's "GameManager", made if it is missing.
    /// </summary>
    private GameObject AppGameManager {
        get {
            if (m_gameManager == null) {
                m_gameManager = GameObject.Find("GameManager");
                if (m_gameManager == null) {
                    m_gameManager = new GameObject("GameManager");
                }
            }
            return m_gameManager;
        }
    }

    private Component FindManager(string typeName) {
        Component c;
        if (!m_managers.TryGetValue(typeName, out c)) {
            return null;
        }
        // A destroyed component no longer counts as registered.
        if (c == null) {
            m_managers.Remove(typeName);
            return null;
        }
        return c;
    }

    /// <summary>
    /// Adds T to the "GameManager" object under typeName; a name already taken returns the
    /// manager registered under it.
    /// </summary>
    public T AddManager<T>(string typeName) where T : Component {
        Component c = FindManager(typeName);
        if (c != null) {
            return c as T;
        }
        T added = AppGameManager.AddComponent<T>();
        m_managers[typeName] = added;
        return added;
    }

    public T GetManager<T>(string typeName) where T : class {
        return FindManager(typeName) as T;
    }

    public bool ContainManager(string typeName) {
        return FindManager(typeName) != null;
    }

    public void RegisterCommand(string messageName, Type commandType) {
        m_commands[messageName] = commandType;
    }

    public void RemoveCommand(string messageName) {
        m_commands.Remove(messageName);
    }

    /// <summary>
    /// Runs a new instance of the command registered for the name; an unregistered name does
    /// nothing.
    /// </summary>
    public void SendMessageCommand(string messageName, object body = null) {
        Type commandType;
        if (!m_commands.TryGetValue(messageName, out commandType)) {
            return;
        }
        ControllerCommand command = (ControllerCommand)Activator.CreateInstance(commandType);
        command.Execute(new Message(messageName, body));
    }
}
