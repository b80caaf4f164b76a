/*
 * Stores one event: its ids, owner, module and type, an expiry kept as a string, and an int list
 * of parameters.
 */
using System.Collections.Generic;
using System;

namespace LuaFramework
{
    /// <summary>
    /// event 事件数据
    /// </summary>
    public class EventDatas
    {

        private int _eventId;
        private int _OwnerId;
        private int _BaseId;
        private int _moduleId;
        private int _eventType;
        /// <summary>
        /// The expiry is kept as text; nothing here parses or compares it as a time, so its format
        /// is whatever the setter receives.
        /// </summary>
        private String _expireTime;
        private List<int> _pEventParams;


        /// <summary>
        /// The list is assigned through the property, so a new instance exposes an empty list
        /// rather than null.
        /// </summary>
        public EventDatas() {
            this.pEventParams = new List<int>();
        }
        public int eventId{
            set {this._eventId = value; }
            get { return this._eventId;}
        }
        public int OwnerId
        {
            set { this._OwnerId = value; }
            get { return this._OwnerId; }
        }
        public int BaseId
        {
            set { this._BaseId = value; }
            get { return this._BaseId; }
        }
        public int moduleId
        {
            set { this._moduleId = value; }
            get { return this._moduleId; }
        }
        public int eventType
        {
            set { this._eventType = value; }
            get { return this._eventType; }
        }
        public String expireTime
        {
            set { this._expireTime = value; }
            get { return this._expireTime; }
        }
        /// <summary>
        /// The setter stores the list reference it is given, null included, and the getter hands
        /// back that same list, so adding to the returned list changes this event's parameters.
        /// </summary>
        public List<int> pEventParams
        {
            set { this._pEventParams = value; }
            get { return this._pEventParams; }
           
        }

    }
}
