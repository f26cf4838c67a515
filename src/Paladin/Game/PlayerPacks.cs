/*
 * Holds a player's collections and quest list. PlayerPacks builds three typed packs from per-pack
 * capacities and fills them from string rows. Each pack derives from TPackBase, which caps the
 * list size, turns a string row into an element through the overridable generateObject, and sorts
 * after bulk loads. QuestData stores quest slots in one Hashtable with indexed keys such as
 * "ID[2]". It unpacks them into one Hashtable per quest in QuestQueueList and looks up each
 * quest's title, details and bonus text by its ID. TroopList builds ItemTroop elements and exposes
 * their Item_ID to findItem.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Paladin.Game
{
	//封包class
	public class PlayerPacks {
		public PackEquipment _equipments;
		public PackSkill _skills;
		public PackStyle _styles;
		
		public const int PACK_EQUIPMENT = 0;
		public const int PACK_SKILLS = 1;
		public const int PACK_STYLES = 2;
		
		/// <summary>
		/// item_num is indexed by the PACK_* constants, so it needs at least three entries, and so
		/// does the data passed to setdata; a capacity of zero or less leaves that pack unbounded.
		/// </summary>
		public PlayerPacks(int[] item_num){
			_equipments = new PackEquipment(item_num[PACK_EQUIPMENT]);
			_skills = new PackSkill(item_num[PACK_SKILLS]);
			_styles = new PackStyle(item_num[PACK_STYLES]);
		}
		
		/// <summary>
		/// The &amp;&amp; chain short-circuits: if equipment rows overflow, skill and style rows
		/// are never loaded, and rows already added stay in place.
		/// </summary>
		public bool setdata(string[][][] data){
			if (_equipments.addItem(data[PACK_EQUIPMENT], false) && _skills.addItem(data[PACK_SKILLS], false) && _styles.addItem(data[PACK_STYLES], false))
				return true;
			return false;
		}

		public bool setdata(string[][] dataEquipment, string[][] dataSkill, string[][] dataStyle)
		{
			if (_equipments.addItem(dataEquipment, false) && _skills.addItem(dataSkill, false) && _styles.addItem(dataStyle, false))
				return true;
			return false;
		}
	}

	// query Kind:0 daily, 1 weekly
	public class QuestData
	{
		/// <summary>
		/// init sets this to 7 for daily and 4 for weekly; setData resets it to 0 when its input is
		/// missing or incomplete.
		/// </summary>
		ushort	m_QuestCount;	// 0-7, 0-4
		public List<Hashtable> QuestQueueList;

		public QUEST_KIND	m_Kind;	// 0 daily, 1 weekly

		/// <summary>
		/// Row 0 holds "title|details" pairs and row 1 holds the bonus text, one column per quest
		/// ID, so IDs must stay within 0-9.
		/// </summary>
		public string[,] m_TitleDetailsBonus = new string[,]{
			// daily
			{"收集1個零件|在1個小時內在KY家裡收集到1個零件!","收集2個零件|在2個小時內在KY家裡收集到2個零件!"
				,"收集3個零件|在3個小時內在KY家裡收集到3個零件!","收集4個零件|在4個小時內在KY家裡收集到4個零件!","收集5個零件|在5個小時內在KY家裡收集到5個零件!"
				,"收集6個零件|在6個小時內在KY家裡收集到6個零件!","收集7個零件|在7個小時內在KY家裡收集到7個零件!","收集8個零件|在8個小時內在KY家裡收集到8個零件!"
				,"收集9個零件|在9個小時內在KY家裡收集到9個零件!","收集10個零件|在10個小時內在KY家裡收集到10個零件!"},
			{"0|1","0|2","0|3","0|4","0|5","0|6","0|7","0|8","0|9","0|10"}
		};

		public QuestData(QUEST_KIND ukind)
		{
			QuestQueueList = new List<Hashtable>();

			m_Kind = ukind;
			init();
		}
		public ushort QuestCount
		{
			get{ return m_QuestCount;}
			set{m_QuestCount = value;}
		}

		/// <summary>
		/// Builds a default flattened table and sends it through setData, so defaults and external
		/// input share one parsing path; seven slots are written, but for weekly only the first
		/// four are read because QuestCount is 4.
		/// </summary>
		public void init()
		{
			QuestQueueList.Clear();
			
			if( m_Kind == QUEST_KIND.QUEST_DAILY)
				m_QuestCount = 7;
			else
				m_QuestCount = 4;


			{
				Hashtable htable = new Hashtable();
				htable.Add("QuestCount",m_QuestCount);
				
				htable.Add("Symbol[0]",(byte)0);
				htable.Add("ID[0]",0);
				htable.Add("BtnState[0]",QUEST_BUTTON_STATE.QUEST_BTN_CANCEL);
				
				htable.Add("Symbol[1]",(byte)1);
				htable.Add("ID[1]",1);
				htable.Add("BtnState[1]",QUEST_BUTTON_STATE.QUEST_BTN_ACCEPT);
				
				htable.Add("Symbol[2]",(byte)0);
				htable.Add("ID[2]",2);
				htable.Add("BtnState[2]",QUEST_BUTTON_STATE.QUEST_BTN_CANCEL);
				
				htable.Add("Symbol[3]",(byte)0);
				htable.Add("ID[3]",3);
				htable.Add("BtnState[3]",QUEST_BUTTON_STATE.QUEST_BTN_CANCEL);
				
				htable.Add("Symbol[4]",(byte)0);
				htable.Add("ID[4]",4);
				htable.Add("BtnState[4]",QUEST_BUTTON_STATE.QUEST_BTN_CANCEL);
				
				htable.Add("Symbol[5]",(byte)0);
				htable.Add("ID[5]",5);
				htable.Add("BtnState[5]",QUEST_BUTTON_STATE.QUEST_BTN_CANCEL);
				
				htable.Add("Symbol[6]",(byte)0);
				htable.Add("ID[6]",6);
				htable.Add("BtnState[6]",QUEST_BUTTON_STATE.QUEST_BTN_CANCEL);
				
				setData(htable);
			}
		}

		/// <summary>
		/// Values are unboxed by exact type: QuestCount must be a boxed ushort, Symbol[i] a byte
		/// and ID[i] an int, otherwise an InvalidCastException is thrown; for QuestCount 2 the keys
		/// Symbol[0], ID[0], BtnState[0], Symbol[1], ID[1] and BtnState[1] are read.
		/// </summary>
		public void setData(Hashtable htable) {
		
			string	str_key;
			bool b_err=false;

			int id_match = 0;

			if( htable.ContainsKey("QuestCount"))
			{
				QuestCount = (ushort)htable["QuestCount"];
				QuestQueueList.Clear();

				for(int i=0;i<QuestCount;i++)
				{
					Hashtable htable_quest = new Hashtable ();

					str_key = "Symbol[" + i + "]";
					if( htable.ContainsKey(str_key) )
						htable_quest.Add("Symbol",(byte)htable[ str_key ]);
					else
						b_err = true;

					str_key = "ID[" + i + "]";
					if( htable.ContainsKey(str_key) )
					{
						htable_quest.Add("ID",(int)htable[str_key]);
						id_match = (int)htable[str_key];
					}
					else
						b_err = true;

					// For ID 2, title and details are the text before and after the bar in row 0,
					// column 2, and the bonus "0|3" is copied whole.
					htable_quest.Add("Title",m_TitleDetailsBonus[0,id_match].Split('|')[0]);
					htable_quest.Add("Details",m_TitleDetailsBonus[0,id_match].Split('|')[1]);
					htable_quest.Add("Bonus",m_TitleDetailsBonus[1,id_match]);

					str_key = "BtnState[" + i + "]";
					if( htable.ContainsKey(str_key) )
						htable_quest.Add("BtnState",htable[str_key]);
					else
						b_err = true;

					// A missing key stops the loop, and the block below discards quests already
					// added, so the list ends up either complete or empty.
					if( b_err )	// incomplete data
						break;
					else
						QuestQueueList.Add(htable_quest);
				}
				if( b_err )
				{
					QuestQueueList.Clear();
					m_QuestCount = 0;

					if(Debug.isDebugBuild)
						Debug.Log("QuestData - setData Error !!");
				}
			}
			else
				m_QuestCount = 0;

		}

		/// <summary>
		/// Reads from a shallow copy of the quest's table; an index past the list or an unknown key
		/// returns the string "Error!!", so callers that cast the result must expect it.
		/// </summary>
		public object getHtableData(ushort idx,string skey)
		{
			Hashtable htable= new Hashtable ();

			if( QuestQueueList.Count > idx )
			{
				htable = (Hashtable)QuestQueueList[idx].Clone();
				if( htable.ContainsKey(skey) )
					return htable[skey];
			}

			if(Debug.isDebugBuild)
				Debug.Log("QuestData - getHtableData Error !! idx:" + idx + " ,key:" + skey);

			return "Error!!";	
		}

		public void UpdateToServer()
		{
		}
	}

	/// <summary>
	/// Sorting uses List.Sort, which throws InvalidOperationException unless T is comparable.
	/// </summary>
	public class TPackBase<T>{


		public List<T> 					_packs;
		
		public int max_items_count = int.MaxValue;
		
		public TPackBase(int item_num){
			if(item_num > 0)
				max_items_count = item_num;
			
			_packs = new List<T>();
		}
		
		/// <summary>
		/// Sorts once at the end whatever bSort says, and also on the first rejected row before
		/// returning false, keeping rows added so far.
		/// </summary>
		public bool addItem(string[][] data,bool bSort){
			for(int i=0;i<data.Length;i++){
				if(!addItem(data[i],bSort)){
					_packs.Sort();
					return false;
				}
			}
			_packs.Sort();
			return true;
		}
		
		/// <summary>
		/// Once the pack holds max_items_count elements the row is rejected before generateObject
		/// runs.
		/// </summary>
		public bool addItem(string[] data,bool bSort){
			if(_packs.Count < max_items_count){
				_packs.Add(generateObject(data));
				if(bSort)
					_packs.Sort();
				if(Debug.isDebugBuild)	{
					Debug.Log(this + " setdata Success! _packs.Count = " + _packs.Count);
				}
				return true;
			}
			else
			{
				if(Debug.isDebugBuild)	{
					Debug.Log(this + " setdata Fail! _packs is Full, max_items_count = " + max_items_count);
				}
				return false;
			}
		}

		public bool addItem(T item, bool bSort)
		{
			if(_packs.Count < max_items_count)
			{
				_packs.Add(item);
				if(bSort)
					_packs.Sort ();
				if(Debug.isDebugBuild)	{
					Debug.Log(this + " setdata Success! _packs.Count = " + _packs.Count);
				}
				return true;
			}
			else
			{
				if(Debug.isDebugBuild)	{
					Debug.Log(this + " setdata Fail! _packs is Full, max_items_count = " + max_items_count);
				}
				return false;
			}
		}

		/// <summary>
		/// A negative or out-of-range index only logs and returns false.
		/// </summary>
		public bool removeItem(System.Int32 index, bool bSort)
		{
			if(_packs.Count != 0 && index >= 0 && index < _packs.Count)
			{
				_packs.RemoveAt(index);

				if(bSort)
					_packs.Sort();

				if(Debug.isDebugBuild)	{
					Debug.Log(this + " removedata Success! _packs.Count = " + _packs.Count);
				}
				return true;
			}
			else
			{
				if(Debug.isDebugBuild)	{
					Debug.Log(this + " removedata Fail! Illegle Index = " + index);
				}
				return false;
			}
		}

		/// <summary>
		/// No bounds check; the List indexer throws ArgumentOutOfRangeException outside 0..Count-1.
		/// </summary>
		public T getItem(Int32 index)
		{
			return _packs[index];
		}
		
		
		//此處為打造可擴充型邏輯，可直接供外部作不同型別的運用
		public virtual T generateObject(string[] data)
		{
			if(Debug.isDebugBuild)	{
				Debug.Log("Base");
			}
			// default(T) is null for reference types, so a pack without an override stores null
			// entries.
			return default(T);
		}
		

		//用ID搜尋的方法
		public Int32 findItem(string item_id){
			if(Debug.isDebugBuild)	{
				Debug.Log("findItem() ID="+item_id);
			}
				
			// Linear scan comparing getItemID at each index; the first match wins, and -1 means
			// none.
			for(int i=0;i<_packs.Count;i++){
				if(getItemID(i)==item_id){
							
					if(Debug.isDebugBuild){
						Debug.Log("findItem="+i);
					}
								
					return i;
				}
			}
			return -1;
		}

		//把取得Item ID的邏輯制範列化
		public virtual string getItemID(Int32 index)
		{
			return string.Empty;
		}
		
	}
	
	//Troop封包
	public class TroopList:TPackBase<ItemTroop> {
		public TroopList(int item_num) : base(item_num){}
		
		//因所有element的class必須宣告；在此佈署起始實作邏輯，可便於擴充及共用
		public override ItemTroop generateObject(string[] data){
			// Each row becomes a new ItemTroop filled by its own setdata.
			ItemTroop troop = new ItemTroop();
			troop.setdata(data);
			return troop;
		}

		public override string getItemID(int index)
		{
			if(Debug.isDebugBuild)	{
				Debug.Log("TroopList getItemID = " + _packs[index].Item_ID);
			}
			return _packs[index].Item_ID;
		}	
	}



}
