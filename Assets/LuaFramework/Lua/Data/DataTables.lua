-- The data tables the C# managers read (ConfigManager and the data managers).
require "Data/DataMgr"
require "Data/ItemDataTables"
require "Data/DnfDataTables"
require "Data/ArmyDataTables"
require "Data/BattleTables"
require "Data/BattleSkillTables"
require "Data/DuelTables"
require "Data/ReliefTables"
