/*
 * Keeps the player's role record in step with server messages and mirrors its currency-like values
 * into the item manager's bag. On Awake it creates the record, subscribes three handlers to
 * message ids 3, 10 and 18, and obtains the config and item managers; OnDestroy removes the same
 * three subscriptions. Message 3 carries a full role object and rebuilds the fields it reads,
 * message 10 carries only changed keys and updates just those, and message 18 updates total power
 * plus one power category. Many updates keep the previous value in an Old* field and raise a
 * WND_EVENT_UPDATE_* event through Mina.Event.fireOut so listeners can react to the change.
 */
using UnityEngine;
using LitJson;
using System.Collections;  
using System;

namespace LuaFramework {
    public partial class RoleDataManager : Manager {

        public RoleDataManager(){
        }

        /// <summary>
        /// Unity invokes Awake once when the component is created, before Start, so the record and
        /// the subscriptions exist from the start.
        /// </summary>
        private void Awake() {
             Init();    
        }

        private void Update(){

        }

        //监听消息,对应数据
        private void Init(){
            // The record is created before the handlers are subscribed, so none of them writes
            // into a missing m_roleData.
            m_roleData = new RoleData();
            EventManager.Instance.AddListener<NetMessageEvent>(3, onMsgRoleDataReceive);
            EventManager.Instance.AddListener<NetMessageEvent>(10, onMsgUpdateRoleDataReceive);
            EventManager.Instance.AddListener<NetMessageEvent>(18, onMsgUpdatePowerReceive);

            // Both managers are obtained through AppFacade.AddManager by name; the handlers use
            // m_ItemManager for bag mirroring and m_ConfigManager for the per-level experience
            // cap.
            m_ConfigManager = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            m_ItemManager   = AppFacade.Instance.AddManager<ItemDataManager>("ItemDataManager");

            // Keeps this GameObject, and with it the subscriptions and the stored role data, alive
            // across scene loads.
            DontDestroyOnLoad(gameObject);
        }

        /// <summary>
        /// Handles message 3, the full role load. A non-null event with m_Retcode 1 and a "role"
        /// object is the only case that is read. Other messages change nothing except the bag clear
        /// below.
        /// </summary>
        private void onMsgRoleDataReceive(NetMessageEvent EventData){
            // Clearing runs before the retcode check, so a null or failed message still leaves the
            // item bag empty. The SetBagItem calls below then refill it with coin, gold, energy
            // and exp.
            m_ItemManager.Clear();
            if (EventData != null && EventData.m_Retcode == 1){
                JsonData json = (JsonData)EventData.m_Obj;
                JsonData roleJson = Util.GetJsonValue<JsonData>(json,"role");

                if (roleJson != null)
                {
                    m_roleData.UserId = Util.GetJsonValue<int>(roleJson, "userId");
                    m_roleData.RoleId = Util.GetJsonValue<int>(roleJson, "id");

                    m_roleData.Power = Util.GetJsonValue<int>(roleJson, "power");
                    m_roleData.Coin = Util.GetJsonValue<int>(roleJson, "coin");
                    // Coin is mirrored into the bag under eConsumeType.gain, and gold below it
                    // under eConsumeType.gems. Item-based checks therefore see the same amounts as
                    // the role record.
                    m_ItemManager.SetBagItem((int)eConsumeType.gain, m_roleData.Coin);
                    m_roleData.Gold = Util.GetJsonValue<int>(roleJson, "gold");
                    m_ItemManager.SetBagItem((int)eConsumeType.gems, m_roleData.Gold);
                    m_roleData.Icon = Util.GetJsonValue<int>(roleJson, "icon");
                    m_roleData.Ticket = Util.GetJsonValue<int>(roleJson, "ticket");
                    m_roleData.Energy = Util.GetJsonValue<int>(roleJson, "energy");
                    // On a full load each Old* copy is set equal to the current value, so no
                    // difference shows until an incremental update arrives.
                    m_roleData.OldEnergy = Util.GetJsonValue<int>(roleJson, "energy");
                    m_ItemManager.SetBagItem((int)eConsumeType.energy, m_roleData.Energy);

                    m_roleData.Exp = Util.GetJsonValue<int>(roleJson, "exp");
                    m_ItemManager.SetBagItem((int)eConsumeType.exp, m_roleData.Exp);

                    m_ItemManager.SetBagItem((int)eConsumeType.exp, m_roleData.Exp);

                    m_roleData.Name = Util.GetJsonValue<string>(roleJson, "name");
                    m_roleData.Sex = Util.GetJsonValue<int>(roleJson, "sex");
                    m_roleData.Level = Util.GetJsonValue<int>(roleJson, "level");
                    // MaxExp is not read from the message. It comes from the user level-up table
                    // for the received level; for example, level 12 gives getLevelUpExp(user, 12).
                    m_roleData.MaxExp = m_ConfigManager.getLevelUpExp((int)eConfigLevelUp.user,m_roleData.Level);     
                    m_roleData.Vip = Util.GetJsonValue<int>(roleJson, "vipLv");     
                    m_roleData.VipExp = Util.GetJsonValue<int>(roleJson, "vipPoint");  
                    m_roleData.OldVip = Util.GetJsonValue<int>(roleJson, "vipLv");     
                    m_roleData.OldVipExp = Util.GetJsonValue<int>(roleJson, "vipPoint");  
                    m_roleData.Intro = Util.GetJsonValue<string>(roleJson, "intro");

                    m_roleData.AllianceId = Util.GetJsonValue<int>(roleJson, "allianceId");

                    m_roleData.ArrayIndex = Util.GetJsonValue<int>(roleJson, "arrayIndex");	
                    m_roleData.BornCountry = Util.GetJsonValue<int>(roleJson, "bornCountry");	
                    m_roleData.SignInMonth = Util.GetJsonValue<int>(roleJson, "signInMonth");
                    m_roleData.Pos_x = Util.GetJsonValue<int>(roleJson, "x");
                    m_roleData.Pos_y = Util.GetJsonValue<int>(roleJson, "y");

                    m_roleData.OldExp = Util.GetJsonValue<int>(roleJson, "exp");
                    m_roleData.OldLevel = Util.GetJsonValue<int>(roleJson, "level");
                    m_roleData.OldMaxExp =  m_ConfigManager.getLevelUpExp((int)eConfigLevelUp.user,m_roleData.Level);     

                    m_roleData.CurHero  = Util.GetJsonValue<int>(roleJson, "curHero");
                    // These four attributes are read as float, unlike the integer fields around
                    // them.
                    m_roleData.Strong  = Util.GetJsonValue<float>(roleJson, "strong");
                    m_roleData.Knowledge   = Util.GetJsonValue<float>(roleJson, "knowledge");
                    m_roleData.Intelligence  = Util.GetJsonValue<float>(roleJson, "intelligence");
                    m_roleData.Leadership   = Util.GetJsonValue<float>(roleJson, "leadership");

                    m_roleData.DevPower  = Util.GetJsonValue<int>(roleJson, "devPower");
                    m_roleData.CorpPower   = Util.GetJsonValue<int>(roleJson, "corpPower");
                    m_roleData.WeaponPower  = Util.GetJsonValue<int>(roleJson, "weaponPower");
                    m_roleData.HeroPower   = Util.GetJsonValue<int>(roleJson, "heroPower");
                    m_roleData.TechnologyPower  = Util.GetJsonValue<int>(roleJson, "technologyPower");
                    m_roleData.PrivilegePower   = Util.GetJsonValue<int>(roleJson, "privilegePower");
                    m_roleData.GloryPower  = Util.GetJsonValue<int>(roleJson, "gloryPower");
                    m_roleData.SoldierPower  = Util.GetJsonValue<int>(roleJson, "soldierPower");
                    m_roleData.WallPower  = Util.GetJsonValue<int>(roleJson, "wallPower");
                    m_roleData.TreasurePower  = Util.GetJsonValue<int>(roleJson, "treasurePower");

                    m_roleData.Nobility  = Util.GetJsonValue<int>(roleJson, "nobility");
                    m_roleData.NobilityGotTime  = Util.GetJsonValue<int>(roleJson, "nobilityGotTime");

                    m_roleData.maxBuildQueueCount  = Util.GetJsonValue<int>(roleJson, "maxBuildQueueCount");
                    m_roleData.maxTecQueueCount  = Util.GetJsonValue<int>(roleJson, "maxTecQueueCount");

                    m_roleData.RechargeGiftState  = Util.GetJsonValue<int>(roleJson, "rechargeGiftState");
                    m_roleData.InternalAffairs  = Util.GetJsonValue<int>(roleJson, "internalAffairs");
                    m_roleData.Prosperity  = Util.GetJsonValue<int>(roleJson, "prosperity");
                    // OldProsperity copies the value just read instead of reading the key again,
                    // so it matches the other Old* fields set on a full load.
                    m_roleData.OldProsperity  = m_roleData.Prosperity;
                    m_roleData.IsShowFirst  = Util.GetJsonValue<bool>(roleJson, "isShowFirst");

                    // regTime is the only field read as long.
                    m_roleData.RegTime = Util.GetJsonValue<long>(roleJson, "regTime");
                }

            }
        }

        /// <summary>
        /// Handles message 10, a partial update. The payload object holds only the keys that
        /// changed. Each key present overwrites its field, while absent keys leave earlier values
        /// untouched.
        /// </summary>
        private void onMsgUpdateRoleDataReceive(NetMessageEvent EventData){
            if (EventData != null && EventData.m_Retcode == 1){
                JsonData roleJson = (JsonData)EventData.m_Obj;

                // LitJson's JsonData implements IDictionary, which gives the Contains key test
                // that every branch below relies on.
                IDictionary roleRequest1 = roleJson;
                if(roleRequest1.Contains("coin")){
                    // The direct (int) cast uses JsonData's explicit conversion, which expects the
                    // stored value to be an int.
                    m_roleData.Coin = (int)roleJson["coin"];
                    m_ItemManager.SetBagItem((int)eConsumeType.gain,m_roleData.Coin);
                }
                if(roleRequest1.Contains("energy")){
                    // The old value is saved before the overwrite so listeners can compare. For
                    // example, energy 40 followed by an update of 55 leaves OldEnergy 40, Energy
                    // 55 and bag energy 55.
                    m_roleData.OldEnergy = m_roleData.Energy;
                    m_roleData.Energy = (int)roleJson["energy"];
                    m_ItemManager.SetBagItem((int)eConsumeType.energy,m_roleData.Energy);
                }
                if(roleRequest1.Contains("gold")){
                    m_roleData.Gold = (int)roleJson["gold"];
                    m_ItemManager.SetBagItem((int)eConsumeType.gems,m_roleData.Gold);
                }
                if(roleRequest1.Contains("exp")){
                    m_roleData.OldExp = m_roleData.Exp;
                    m_roleData.Exp = (int)roleJson["exp"];
                    m_ItemManager.SetBagItem((int)eConsumeType.exp,m_roleData.Exp);
                }

                if(roleRequest1.Contains("level")){
                    // A level change saves the previous level and cap, then recomputes MaxExp from
                    // config for the new level. The level event is raised only after Level and
                    // MaxExp are both set.
                    m_roleData.OldLevel = m_roleData.Level;
                    m_roleData.OldMaxExp = m_roleData.MaxExp;
                    m_roleData.Level = (int)roleJson["level"];
                    m_roleData.MaxExp = m_ConfigManager.getLevelUpExp((int)eConfigLevelUp.user,m_roleData.Level);
                    Mina.Event.fireOut("onWindEventToLua", "WND_EVENT_UPDATE_LEVEL", null);
                }

                // vipLv and vipPoint are independent keys, and each saves its own Old* copy and
                // raises its own event. A message carrying both keys therefore raises two events.
                if(roleRequest1.Contains("vipLv")){
                    m_roleData.OldVip = m_roleData.Vip;
                    m_roleData.Vip = (int)roleJson["vipLv"]; 
                    Mina.Event.fireOut("onWindEventToLua", "WND_EVENT_UPDATE_VIP", null);
                }
                if(roleRequest1.Contains("vipPoint")){
                    m_roleData.OldVipExp = m_roleData.VipExp;
                    m_roleData.VipExp = (int)roleJson["vipPoint"]; 
                    Mina.Event.fireOut("onWindEventToLua", "WND_EVENT_UPDATE_VIP_EXP", null);
                }
                if(roleRequest1.Contains("name")){
                    // Name and intro are plain string casts and raise no event.
                    m_roleData.Name = (string)roleJson["name"];    
                }
                if(roleRequest1.Contains("intro")){
                    m_roleData.Intro = (string)roleJson["intro"];    
                }

                if(roleRequest1.Contains("curHero")){
                    m_roleData.CurHero = (int)roleJson["curHero"];    
                }
                if(roleRequest1.Contains("strong")){
                    // This accepts a whole or fractional value, and narrowing it to float drops
                    // precision.
                    double strong = Util.GetJsonValue<double>(roleJson, "strong");
                    m_roleData.Strong = (float)strong;    
                }
                if(roleRequest1.Contains("intelligence")){
                    double intelligence = Util.GetJsonValue<double>(roleJson, "intelligence");
                    m_roleData.Intelligence = (float)intelligence;    
                }
                if(roleRequest1.Contains("knowledge")){
                    double knowledge = Util.GetJsonValue<double>(roleJson, "knowledge");
                    m_roleData.Knowledge = (float)knowledge;    
                }
                if(roleRequest1.Contains("leadership")){
                    double leadership = Util.GetJsonValue<double>(roleJson, "leadership");
                    m_roleData.Leadership = (float)leadership;    
                }

                // Nobility and the queue limits below are overwritten directly and keep no Old*
                // copy.
                if(roleRequest1.Contains("nobility")){
                    m_roleData.Nobility = (int)roleJson["nobility"];    
                }

                if(roleRequest1.Contains("nobilityGotTime")){
                    m_roleData.NobilityGotTime = (int)roleJson["nobilityGotTime"];    
                }

                if(roleRequest1.Contains("maxBuildQueueCount")){
                    m_roleData.maxBuildQueueCount = (int)roleJson["maxBuildQueueCount"];    
                }

                if(roleRequest1.Contains("maxTecQueueCount")){
                    m_roleData.maxTecQueueCount = (int)roleJson["maxTecQueueCount"];    
                }

                if(roleRequest1.Contains("rechargeGiftState")){
                    m_roleData.RechargeGiftState = (int)roleJson["rechargeGiftState"];    
                }
                // Only the total power changes here. The per-category power fields change only
                // through message 18 and the full load.
                if(roleRequest1.Contains("power")){
                    m_roleData.Power = (int)roleJson["power"];    
                }

                if(roleRequest1.Contains("internalAffairs")){
                    m_roleData.InternalAffairs = (int)roleJson["internalAffairs"];   
                    Mina.Event.fireOut("onWindEventToLua", "WND_EVENT_UPDATE_INTERNAL", null);
                }
                // Prosperity follows the same pattern as exp: the previous value goes into
                // OldProsperity, the field is overwritten, then the event is raised.
                if(roleRequest1.Contains("prosperity")){
                    m_roleData.OldProsperity = m_roleData.Prosperity;
                    m_roleData.Prosperity = (int)roleJson["prosperity"];   
                    Mina.Event.fireOut("onWindEventToLua", "WND_EVENT_UPDATE_PROSPERITY", null);
                }
                if(roleRequest1.Contains("isShowFirst")){
                    m_roleData.IsShowFirst = (bool)roleJson["isShowFirst"];   
                }
                if(roleRequest1.Contains("regTime")){
                    // regTime needs the long conversion; it is the only long key this handler
                    // reads.
                    m_roleData.RegTime = (long)roleJson["regTime"];   
                }
            }
        }

        /// <summary>
        /// Handles message 18. totalPower always replaces Power, and the single category value in
        /// "power" goes to the field chosen by powerType. For example, powerType 3 with power 5000
        /// and totalPower 90000 sets HeroPower to 5000 and Power to 90000.
        /// </summary>
        public void onMsgUpdatePowerReceive(NetMessageEvent EventData){
            if (EventData != null && EventData.m_Retcode == 1){

                JsonData json = (JsonData)EventData.m_Obj;
                int pType = Util.GetJsonValue<int>(json, "powerType");
                m_roleData.Power = Util.GetJsonValue<int>(json, "totalPower");

                // A powerType outside 1 to 10 matches no case, so only Power changes, and the
                // power event below is still raised.
                switch (pType) {
                    case 1:
                        m_roleData.CorpPower = Util.GetJsonValue<int>(json, "power");
                        break;
                    case 7:
                        m_roleData.GloryPower = Util.GetJsonValue<int>(json, "power");
                        break;
                    case 3:
                        m_roleData.HeroPower = Util.GetJsonValue<int>(json, "power");
                        break;
                    case 4:
                        m_roleData.DevPower = Util.GetJsonValue<int>(json, "power");
                        break;
                    case 6:
                        m_roleData.PrivilegePower = Util.GetJsonValue<int>(json, "power");
                        break;
                    case 8:
                        m_roleData.SoldierPower = Util.GetJsonValue<int>(json, "power");
                        break;
                    case 5:
                        m_roleData.TechnologyPower = Util.GetJsonValue<int>(json, "power");
                        break;
                    case 9:
                        m_roleData.WallPower = Util.GetJsonValue<int>(json, "power");
                        break;
                    case 2:
                        m_roleData.WeaponPower = Util.GetJsonValue<int>(json, "power");
                        break;
                    case 10: 
                        m_roleData.TreasurePower = Util.GetJsonValue<int>(json, "power");
                        break;
                    }

                // Raised for every message with m_Retcode 1, whichever category changed.
                Mina.Event.fireOut("onWindEventToLua", "WND_EVENT_UPDATE_POWER", null);
            }
        }

        /// <summary>
        /// Full loads and both kinds of update write into m_roleData, so this returns the data as
        /// of the last handled message.
        /// </summary>
        public RoleData getRoleData(){
            return m_roleData;
        }
        
        private void OnDestroy() {
            // A destroyed manager stops handling the messages Init subscribed it to.
            EventManager.Instance.RemoveListener<NetMessageEvent>(3, onMsgRoleDataReceive);
            EventManager.Instance.RemoveListener<NetMessageEvent>(10, onMsgUpdateRoleDataReceive);
            EventManager.Instance.RemoveListener<NetMessageEvent>(18, onMsgUpdatePowerReceive);
        }
    }
}
