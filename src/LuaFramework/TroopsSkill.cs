/*
 * Holds one troop skill's id, icon, name, level, description, harm, defense, treatment and effect
 * values behind plain properties. Its only constructor copies another instance, which
 * CTroopsData.GetTroopData uses to give each copied record its own skill objects.
 */
namespace LuaFramework
{
	public class TroopsSkill
	{
		private int _id;

		private string _icon;

		private string _name;

		private int _level;

		private string _des;

		private int _harmValue;

		private int _defense;

		private int _treatment;

		private string _effect;

		/// <summary>
		/// nTroopsSkill must not be null. All nine fields are copied one by one; strings are
		/// immutable, so setting a property on either object leaves the other unchanged.
		/// </summary>
		public TroopsSkill(TroopsSkill nTroopsSkill)
		{
			this._id = nTroopsSkill._id;
			this._icon = nTroopsSkill._icon;
			this._name = nTroopsSkill._name;
			this._level = nTroopsSkill._level;
			this._des = nTroopsSkill._des;
			this._harmValue = nTroopsSkill._harmValue;
			this._defense = nTroopsSkill._defense;
			this._treatment = nTroopsSkill._treatment;
			this._effect = nTroopsSkill._effect;
		}

		public int Id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		public string Icon
		{
			get
			{
				return this._icon;
			}
			set
			{
				this._icon = value;
			}
		}

		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}

		public int Level
		{
			get
			{
				return this._level;
			}
			set
			{
				this._level = value;
			}
		}

		public string Des
		{
			get
			{
				return this._des;
			}
			set
			{
				this._des = value;
			}
		}

		public int HarmValue
		{
			get
			{
				return this._harmValue;
			}
			set
			{
				this._harmValue = value;
			}
		}

		public int Defense
		{
			get
			{
				return this._defense;
			}
			set
			{
				this._defense = value;
			}
		}

		public int Treatment
		{
			get
			{
				return this._treatment;
			}
			set
			{
				this._treatment = value;
			}
		}

		public string Effect
		{
			get
			{
				return this._effect;
			}
			set
			{
				this._effect = value;
			}
		}
	}
}
