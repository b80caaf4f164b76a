/*
 * Holds role data plus config and item manager references, all null until set.
 */
namespace LuaFramework
{
    public partial class RoleDataManager
    {
        private RoleData m_roleData;
        private ConfigManager m_ConfigManager;
        private ItemDataManager m_ItemManager;
    }
}
