/*
 * Represents one pet entry in the collection, owned or not: template data loaded by id, the pet's
 * piece count, ownership flags and, for owned pets, a PetDetail with its growth state. Fish-item
 * calls are passed to the detail only while the pet is owned and has one, and Decompose returns
 * the entry to the unowned state. The read-only properties derive display names and the summon,
 * gradation and star-upgrade checks from the templates, PiecesNum and the detail.
 */
using UnityEngine;
using System;
using Metadata;
using LanraRel.Bean;
using Client.Stock;
using Lua;

namespace Client
{
    [Wrappable]
	public class SinglePetInfo
	{
        public long temporaryCombatPower;
        public int PetId;
        public int PiecesNum;
        public bool Owned;
        public bool OnceOwned;
        public PetDetail Detail;
        public int quality;
	    private int _bornPiecesNum;
	    private Metadata.PetTemplate _petTemplate;
	    private Metadata.PetResourceTemplate _petResourceTemplate;
	    private Metadata.PetStarTemplate _petStarTemplate;

	    /// <summary>
	    /// Leaves Owned false and Detail null, which is the state CanSummon requires.
	    /// </summary>
	    public SinglePetInfo(int petId)
        {
            this.PetId = petId;
            this.Init();
        }

        /// <summary>
        /// Gives the pet a fresh PetDetail at the minimum level, star and gradation.
        /// </summary>
        public SinglePetInfo(int petId, bool owned)
        {
            this.PetId = petId;
            this.Owned = owned;
            this.Init();
            this.Detail = new PetDetail(petId);
        }

        /// <summary>
        /// When the pet template is missing, quality, the resource template and the born piece
        /// count keep their defaults. The born piece count is the pieces_num of star row 0.
        /// </summary>
        public void Init()
        {
            this._petTemplate = MetadataManager.Instance.GetTemplate<Metadata.PetTemplate>(this.PetId);
            if (_petTemplate != null)
            {
                this.quality = _petTemplate.quality;

                this._petResourceTemplate = MetadataManager.Instance.GetTemplate<Metadata.PetResourceTemplate>(this._petTemplate.pet_res_id);

                Metadata.PetUpgradeStarTemplate template = MetadataManager.Instance.GetTemplate<Metadata.PetUpgradeStarTemplate>(this.PetId);
                if (template != null && template.star.Count > 0)
                {
                    this._bornPiecesNum = template.star[0].pieces_num;
                }
            }
        }

        /// <summary>
        /// Goes through the one-argument constructor, so templates and quality are loaded again by
        /// id. Pieces, ownership and temporary combat power are copied, while OnceOwned keeps its
        /// default.
        /// </summary>
        public SinglePetInfo DeepClone()
        {
            SinglePetInfo petInfo = new SinglePetInfo(this.PetId);
            petInfo.temporaryCombatPower = this.temporaryCombatPower;
            petInfo.PiecesNum = this.PiecesNum;
            petInfo.Owned = this.Owned;
            if (this.Detail != null)
            {
                petInfo.Detail = this.Detail.DeepClone();
            }
            return petInfo;
        }

        /// <summary>
        /// Like ChangeFishItem and RemoveFishItem below, this does nothing unless the pet is owned
        /// and has a detail.
        /// </summary>
        public void RefreshFishItem()
        {
            if (this.Owned == true && this.Detail != null)
            {
                this.Detail.RefreshFishItem();
            }
        }

        public void ChangeFishItem(StockItem stockItem)
	    {
            if (this.Owned == true && this.Detail != null)
	        {
	            this.Detail.ChangeFishItem(stockItem);
	        }
	    }

        public void RemoveFishItem(StockItem stockItem)
	    {
            if (this.Owned == true && this.Detail != null)
	        {
	            this.Detail.RemoveFishItem(stockItem);
	        }
	    }

        /// <summary>
        /// Sets the piece count and resets the detail to its starting growth state; an unowned pet,
        /// including its pieces, is left unchanged.
        /// </summary>
        public void Rebirth(int petPieceNum)
        {
            if (this.Owned == true && this.Detail != null)
            {
                this.PiecesNum = petPieceNum;
                this.Detail.Reset();
            }
        }

	    /// <summary>
	    /// Returns the entry to the unowned state: no pieces and no detail.
	    /// </summary>
	    public void Decompose()
	    {
	        this.PiecesNum = 0;
	        this.Owned = false;
	        this.Detail = null;
	    }

        /// <summary>
        /// Uses the enum value as an index into the template's AI list and returns -1 when the
        /// template is missing or the list is too short.
        /// </summary>
        public int GetAiId(PetAiEnum petAiEnum)
        {
            int id = (int)petAiEnum;
            if (this._petTemplate != null && this._petTemplate.ai_list.Count > id)
            {
                return this._petTemplate.ai_list[id];
            }
            return -1;
        }

        /// <summary>
        /// Prefers the name for the detail's current star from the star template, which is loaded
        /// once per instance. It falls back to the base template name when there is no detail or no
        /// entry for that star.
        /// </summary>
        public string PetName
        {
            get
            {
                if (this._petStarTemplate == null)
                {
                    this._petStarTemplate = MetadataManager.Instance.GetTemplate<Metadata.PetStarTemplate>(this.PetId);
                }
                if (this._petStarTemplate != null && this.Detail != null && this._petStarTemplate.stars.Count > this.Detail.star)
                {
                    var propertyTemplate = this._petStarTemplate.stars[this.Detail.star];
                    return propertyTemplate.name;
                }
                return this._petTemplate.name;
            }
        }

        /// <summary>
        /// Quality is read as 1-based: quality 3 takes color entry 2, which is put before the name,
        /// and "[-]" is appended after it. With fewer colors than the quality, the plain name is
        /// returned.
        /// </summary>
        public string PetBBName
        {
            get
            {
                Metadata.PetSystemConfig petSystemConfig = Metadata.MetadataManager.Instance.GetConfig<Metadata.PetSystemConfig>(false);
                if (petSystemConfig.quality_colors != null && petSystemConfig.quality_colors.Count >= this.quality)
                {
                    return petSystemConfig.quality_colors[this.quality - 1] + this.PetName + "[-]";
                }
                return this.PetName;
            }
        }

        /// <summary>
        /// Empty for unowned pets and for gradation 0.
        /// </summary>
        public string PetBBGradation
        {
            get
            {
                if (this.Owned && this.Detail != null && this.Detail.gradation > 0)
                {
                    return "[8CFF12]" + this.Detail.gradation + "阶";
                }
                return string.Empty;
            }
        }

        public Metadata.PetTemplate Template
        {
            get
            {
                return this._petTemplate;
            }
        }

        public Metadata.PetResourceTemplate resourceTemplate
        {
            get
            {
                return this._petResourceTemplate;
            }
        }

        public int BornPiecesNum
        {
            get
            {
                return this._bornPiecesNum;
            }
        }

	    /// <summary>
	    /// For an owned pet this is the pieces needed for the next star, which is 0 at maximum
	    /// star; otherwise it is the pieces needed to summon.
	    /// </summary>
	    public int UpgradePiecesNum
	    {
	        get
	        {
                if (this.Owned && this.Detail != null)
                {
                    return this.Detail.GetUpgradeStarPiecesNum();
                }
                else
                {
                    return this._bornPiecesNum;
                }
	        }
	    }

        /// <summary>
        /// Example: with 30 born pieces required, 35 pieces on an unowned pet without a detail
        /// gives true, while 29 gives false.
        /// </summary>
        public bool CanSummon
        {
            get
            {
                if (this.Owned == false && this.Detail == null && this.PiecesNum >= this.BornPiecesNum)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Below maximum gradation, true only when every slot is fed, which also holds when the pet
        /// has no slots.
        /// </summary>
        public bool CanUpGradation
        {
            get
            {
                if (this.Owned && this.Detail != null)
                {
                    if (this.Detail.gradation >= PetCfg.PetGradationMax)
                    {
                        return false;
                    }
                    for (int i = 0; i < this.Detail.gradeFishStates.Count; i++)
                    {
                        if (this.Detail.gradeFishStates[i].Feeded == false)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Looks at the next star row: at star 2 it reads row 3 and needs that row's pieces_num in
        /// PiecesNum and its require_gradation in the detail's gradation.
        /// </summary>
        public bool CanUpEvolve
        {
            get
            {
                if (this.Owned && this.Detail != null)
                {
                    if (this.Detail.star >= PetCfg.PetStarMax)
                    {
                        return false;
                    }
                    int nextStar = this.Detail.star + 1;
                    PetUpgradeStarTemplate petUpgradeStarTemplate = MetadataManager.Instance.GetTemplate<PetUpgradeStarTemplate>(this.PetId);
                    if (nextStar < petUpgradeStarTemplate.star.Count)
                    {
                        PetUpgradeStarTemplate.PetUpgradeStar requireInfo = petUpgradeStarTemplate.star[nextStar];
                        if (this.PiecesNum >= requireInfo.pieces_num && this.Detail.gradation >= requireInfo.require_gradation)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

	    /// <summary>
	    /// Quality comes from the template, so this depends only on ownership and the pet type.
	    /// </summary>
	    public bool IsMaxQuality
	    {
	        get
	        {
	            if (!this.Owned)
	            {
	                return false;
	            }
	            if (this.quality == PetCfg.PetQualityMax)
	            {
	                return true;
	            }
	            return false;
	        }
	    }

        /// <summary>
        /// True only for an owned pet whose star equals PetStarMax exactly.
        /// </summary>
        public bool IsMaxStar
	    {
            get
            {
                if (!this.Owned || this.Detail == null)
                {
                    return false;
                }
                if (this.Detail.star == PetCfg.PetStarMax)
                {
                    return true;
                }
                return false;
            }
	    }

        /// <summary>
        /// Returns true for every pet.
        /// </summary>
        public bool IsRare
	    {
	        get
	        {
	            return true;
	        }
	    }

        /// <summary>
        /// Passes the question to the detail only for owned pets that have one.
        /// </summary>
        public bool HasUpgradationFishEat
	    {
            get
            {
                if (this.Owned && this.Detail != null)
                {
                    return this.Detail.HasGradationFishToEat();
                }
                return false;
            }
	    }

        public override string ToString()
	    {
	        return string.Format("宠物名字{0}/图鉴章节{1}/宠物资源{2}/新建宠物需碎片{3}/升级宠物需示例{4}/是否能召唤{5}", this.PetName, this.Template, this.resourceTemplate, this.BornPiecesNum, this.UpgradePiecesNum, this.CanSummon);
	    }
    }
}
