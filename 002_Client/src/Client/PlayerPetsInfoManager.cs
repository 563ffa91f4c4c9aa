/*
 * Central pet entry point on the client. Init runs only once: it clears the fish and pieces
 * managers, passes every PropsItemTemplate to both, and then builds the upgrade-fish list and the
 * pieces store, in that order. The request methods fill protocol objects and send them through
 * either NetSend or GameLanraRelManager.SendDirect. Pet info for the host player and for other
 * players is read through PlayerInfoManager. The class also computes the exp needed between
 * levels, lazily caches the ids of visible pet templates, and tracks a focused pet and a cloned
 * temporary pet for other code to read.
 */
using System.Collections.Generic;
using LanraRel.Bean;
using Lua;
using Metadata;

namespace Client
{
	[Wrappable]
    public class PlayerPetsInfoManager
    {
        public static readonly PlayerPetsInfoManager Instance = new PlayerPetsInfoManager();

        /// <summary>
        /// The focused pet either belongs to the host or is a stand-alone SinglePetInfo;
        /// _focusPetIsMine records which of the two applies.
        /// </summary>
        private SinglePetInfo _focusSinglePetInfo = null;
        private SinglePetInfo _tempSinglePetInfo = null;
        private bool _focusPetIsMine = false;
        public List<int> ShowPetList;
        
        private List<int> _petTemplateIds;

        /// <summary>
        /// The flag is set before the table check, so if the props table is missing, Init logs the
        /// error once and later calls do nothing.
        /// </summary>
        private bool _inited = false;
        public void Init()
        {
            if (_inited)
            {
                return;
            }
            _inited = true;
            PetFishesManager fishManager = Client.PetFishesManager.Instance;
            PetPiecesManager piecesManager = Client.PetPiecesManager.Instance;
            // Clears both managers before refilling them, so the lists hold no earlier entries.
            fishManager.Clear();
            piecesManager.Clear();
            TemplateTable items = MetadataManager.Instance.GetTemplateTable(typeof(PropsItemTemplate), false);
            if (items == null)
            {
                global::Console.Error.WriteLine("模板表 PropsItemTemplate 为 null，这是严重问题");
                return;
            }
            var enumerator = items.Values.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var temp = (PropsItemTemplate)enumerator.Current;
                // Every item goes to both managers, and each applies its own filter.
                fishManager.AddTableFishes(temp);
                piecesManager.AddTablePieces(temp);
            }
            // 升阶可用的材料
            fishManager.AddPetUpgradeGradationTemplate();
            // 商店
            piecesManager.InitPiecesStore();
        }

        #region 网络请求

        /// <summary>
        /// 换阵要发送 PetTeam
        /// </summary>
        public void RequestChangePet(List<PetTeam> petTeam)
        {
            // newStates is always sent as two zero entries, whatever petTeam holds.
            var rq = ChangePet.create();
            rq.newStates = new List<int>();
            rq.newStates.Add(0);
            rq.newStates.Add(0);
            rq.newGroupStats = new List<PetGroup>();
            // Adds one PetGroup for each team entry, in list order.
            for (int i = 0; i < petTeam.Count; i++)
            {
                PetGroup pg = new PetGroup();
                pg.masterPetId = petTeam[i].MasterPetId;
                pg.slavePetId = petTeam[i].SlavePetId;
                rq.newGroupStats.Add(pg);
             }
            Game.Instance.NetSend.Send_ChangePet(rq);
        }

        public void RequestUpgradeStar(int petId)
        {
            var rq = UpgradeStar.create();
            rq.petId = petId;
            Game.Instance.NetSend.Send_UpgradeStar(rq);
        }

        public void RequestUpgradeGradation(int petId)
        {
            var rq = UpgradeGradation.create();
            rq.petId = petId;
            Game.Instance.NetSend.Send_UpgradeGradation(rq);
        }

        public void RequestDecomposePet(List<int> petIds)
        {
            var rq = DecomposePet.create();
            // Assigns the caller's list itself, not a copy.
            rq.petIds = petIds;
            Game.Instance.NetSend.Send_DecomposePet(rq);
        }

        public void RequestReBirthPet(int petId)
        {
            var rq = ReBirthPet.create();
            rq.petId = petId;
            Game.Instance.NetSend.Send_ReBirthPet(rq);
        }

        public void RequestPetActiveBless ()
        {
            PetActiveBless bless = PetActiveBless.create();
            GameLanraRelManager.Instance.SendDirect(bless);
        }

        public void RequestPetUpBless (PetCareerEnum petCareer)
        {
            PetUpBless bless = PetUpBless.create();
            // The enum is sent as its integer value.
            bless.petCareer = (int)petCareer;
            GameLanraRelManager.Instance.SendDirect(bless);
        }

        public void RequestPetActiveSpirit (PetCareerEnum petCareer, int viceStarPosition)
        {
            PetActiveSpirit spirit = PetActiveSpirit.create();
            spirit.petCareer = (int)petCareer;
            // The vice-star position is sent in the spiritType field.
            spirit.spiritType = viceStarPosition;
            GameLanraRelManager.Instance.SendDirect(spirit);
        }

        public void RequestPetUpSpirit (PetCareerEnum petCareer, int viceStarPosition)
        {
            PetUpSpirit spirit = PetUpSpirit.create();
            spirit.petCareer = (int)petCareer;
            spirit.spiritType = viceStarPosition;
            GameLanraRelManager.Instance.SendDirect(spirit);
        }

        public void RequestPetExchangeSpirit (PetCareerEnum petCareer1, int viceStarPosition1, PetCareerEnum petCareer2, int viceStarPosition2)
        {
            PetExchangeSpirit spirit = PetExchangeSpirit.create();
            spirit.petCareer1 = (int)petCareer1;
            spirit.spiritType1 = viceStarPosition1;
            spirit.petCareer2 = (int)petCareer2;
            spirit.spiritType2 = viceStarPosition2;
            GameLanraRelManager.Instance.SendDirect(spirit);
        }
        #endregion




        /// <summary>
        /// hosting player's pet
        /// </summary>
        public HostPlayerPetsInfo GetHostPetsInfo()
        {
            return hostPetsInfo;
        }

        /// <summary>
        /// Null when there is no host player info, or when its Pets is not a HostPlayerPetsInfo.
        /// </summary>
        public HostPlayerPetsInfo hostPetsInfo
        {
            get
            {
                HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
                if (playerInfo != null)
                {
                    return playerInfo.Pets as HostPlayerPetsInfo;
                }

                return null;
            }
        }

        /// <summary>
        /// Null when there is no player for role_id.
        /// </summary>
        public PlayerPetsInfo GetPetsInfo(long role_id)
        {
            var playerInfo = PlayerInfoManager.Instance.GetPlayerInfo(role_id);

            if (playerInfo != null)
            {
                return playerInfo.Pets;
            }

            return null;
        }

        /// <summary>
        /// 两个等级之间灵韵差值
        /// </summary>
        public int GetExpFromTo(int from_level, int now_exp, int to_level)
        {
            // Returns 0 when the target level is not above the start level.
            if (from_level >= to_level) return 0;

            int exp = 0;
            PetUpgradeLevelTemplate temp;
            // Adds the exp of every level from from_level up to to_level - 1, with missing
            // templates counting 0, and then subtracts now_exp. Example: from 3 to 5, with 100 exp
            // for level 3, 150 for level 4 and now_exp 40, gives 250 - 40 = 210. The result is
            // negative when now_exp is larger than the sum.
            for (int level = from_level; level < to_level; level++)
            {
                temp = MetadataManager.Instance.GetTemplate<PetUpgradeLevelTemplate>(level);
                if (temp != null)
                {
                    exp += temp.exp;
                }
            }

            return exp - now_exp;
        }
        /// <summary>
        /// 奇遇
        /// </summary>
        public void SetShowPetList(List<int> petIds)
        {
            // Keeps a reference to the caller's list.
            ShowPetList = petIds;
        }


        /// <summary>
        /// 获取全部的宠物种族id
        /// </summary>
        public List<int> PetTemplateIds
        {
            get
            {
                // Built once on first access and cached from then on, so later table changes are
                // not seen. A missing table caches an empty list. Only templates with appear set
                // to true are included.
                if (_petTemplateIds == null)
                {
                    _petTemplateIds = new List<int>();
                    TemplateTable table = MetadataManager.Instance.GetTemplateTable<PetTemplate>(false);
                    if (table != null)
                    {
                        foreach (var temp in table)
                        {
                            PetTemplate template = temp.Value as PetTemplate;
                            if (template.appear)
                            {
                                _petTemplateIds.Add(template.id);
                            }
                        }
                    }
                }

                return _petTemplateIds;
            }
        }

        public SinglePetInfo FocusSinglePetInfo => _focusSinglePetInfo;

        public SinglePetInfo TempSinglePetInfo => _tempSinglePetInfo;

        public void SetTempSinglePetInfo(SinglePetInfo singlePetInfo)
        {
            if (singlePetInfo == null)
            {
                _tempSinglePetInfo = null;
                return;
            }

            // Stores a deep clone, so later edits to the source do not change the stored copy.
            // Passing null clears it.
            _tempSinglePetInfo = singlePetInfo.DeepClone();
        }

        /// <summary>
        /// Returns 0 when no pet is focused.
        /// </summary>
        public int FocusPetId
        {
            get
            {
                if (_focusSinglePetInfo != null)
                {
                    return _focusSinglePetInfo.PetId;
                }

                return 0;
            }
        }

        public bool FocusPetIsMine => _focusPetIsMine;

        public void SetFocusPetDetailInfo(int petId, bool isMine)
        {
            HostPlayerPetsInfo hostPetsInfo = GetHostPetsInfo();
            // Both the host pet info and its entry for petId are used without null checks, so both
            // must exist.
            SinglePetInfo targetSinglePetInfo = hostPetsInfo.GetSinglePetInfo(petId);

            if (isMine && targetSinglePetInfo.Owned == true)
            {
                // Only an owned pet of the host is focused by reference, so later changes to that
                // entry show through.
                _focusSinglePetInfo = targetSinglePetInfo;
                _focusPetIsMine = true;
            }
            else
            {
                // Otherwise a fresh SinglePetInfo is built, and only the piece count is copied
                // from the host's entry.
                _focusSinglePetInfo = new SinglePetInfo(petId, true);
                _focusSinglePetInfo.PiecesNum = targetSinglePetInfo.PiecesNum;
                _focusPetIsMine = false;
            }
        }
    }
}
