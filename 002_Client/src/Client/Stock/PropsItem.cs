/*
 * Prop item whose behaviour is driven by the template's sub_type and param1. Predicates classify
 * it as gem, emblem, spell, fish, gift or fake by comparing sub_type with PropsItemSubType values.
 * The fish predicates first require the Fish sub type and then read param1 as a SaturationFishType
 * to tell experience, shapeshift and advanced fish apart. The type name is looked up in the props
 * config's sub_type_names by sub type.
 */
using System;
using Metadata;
using Lua;
using Client.LuaDelegate;

namespace Client.Stock
{
    [Wrappable]
    public class PropsItem : StockItem
    {
        public PropsItem()
        {
        }

        /// <summary>
        /// 获取道具物品的模板信息。
        /// 如果模板信息的类型不匹配，则返回null。
        /// </summary>
        /// <returns>道具物品的模板信息。</returns>
        public new PropsItemTemplate GetTemplate()
        {
            return base.GetTemplate() as PropsItemTemplate;
        }

        /// <summary>
        /// 获取物品的类型名称。
        /// </summary>
        /// <returns>物品的类型名称。</returns>
        public override string GetTypeName()
        {
            PropsItemConfig config = MetadataManager.Instance.GetConfig<PropsItemConfig>();
            if (config != null)
            {
                PropsItemTemplate thisTemplate = this.GetTemplate();
                // sub_type doubles as the index into sub_type_names; a value outside the array
                // yields an empty string.
                return StockCommon.GetTypeName(config.sub_type_names, thisTemplate.sub_type);
            }
            return String.Empty;
        }


        #region Override Properties

        /// <summary>
        /// 是否为新获取的物品。
        /// </summary>
        public override bool IsNewGet { get; set; }

        #endregion Override Properties

        /// <summary>
        /// 判断是否为红宝石物品。
        /// </summary>
        /// <returns>如果是红宝石物品，返回true。</returns>
        public bool IsRune()
        {
            // Each predicate of this kind returns false both for a missing or mistyped template
            // and for any other sub type, so false does not tell those cases apart.
            PropsItemTemplate template = this.GetTemplate();
            if ((template != null) && (template.sub_type == (int)PropsItemSubType.Gem))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断是否为传承徽记物品。
        /// </summary>
        /// <returns>如果是传承徽记物品，返回true。</returns>
        public bool IsEmblem()
        {
            PropsItemTemplate template = this.GetTemplate();
            if ((template != null) && (template.sub_type == (int)PropsItemSubType.Emblem))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断是否为兽魂塑性卷轴物品。
        /// </summary>
        /// <returns>如果是兽魂塑性卷轴物品，返回true。</returns>
        public bool IsSpell()
        {
            PropsItemTemplate thisTemplate = this.GetTemplate();
            if ((thisTemplate != null) && (thisTemplate.sub_type == (int)PropsItemSubType.Spell))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 判断是否为钓鱼道具。
        /// </summary>
        /// <returns>如果是钓鱼道具，返回true。</returns>
        public bool IsFish()
        {
            PropsItemTemplate thisTemplate = this.GetTemplate();
            if ((thisTemplate != null) && (thisTemplate.sub_type == (int)PropsItemSubType.Fish))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断是否为礼包道具。
        /// </summary>
        /// <returns>如果是礼包道具，返回true。</returns>
        public bool IsGift()
        {
            PropsItemTemplate thisTemplate = this.GetTemplate();
            if ((thisTemplate != null) && (thisTemplate.sub_type == (int)PropsItemSubType.Gift))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判定是否为经验鱼
        /// </summary>
        /// <returns></returns>
        public bool IsExperienceFish()
        {
           // Checking IsFish first ensures the template is present and of the Fish sub type before
           // param1 is read.
           if(this.IsFish())
            {
                PropsItemTemplate thisTemplate  = this.GetTemplate();
                // param1 is cast without a range check; a value matching no SaturationFishType
                // member just fails the comparison and gives false.
                SaturationFishType type         = (SaturationFishType)thisTemplate.param1;
                if(type == SaturationFishType.Expreponce)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判定是否为族能鱼
        /// </summary>
        /// <returns></returns>
        public bool IsShapeshiftFish()
        {
           // Same pattern as IsExperienceFish, matching the Shapeshift member.
           if(this.IsFish())
            {
                PropsItemTemplate thisTemplate  = this.GetTemplate();
                SaturationFishType type         = (SaturationFishType)thisTemplate.param1;
                if(type == SaturationFishType.Shapeshift)
                {
                    return true;
                }
            }
            return false;
        }        

        /// <summary>
        /// 判定是否为进阶鱼
        /// </summary>
        /// <returns></returns>
        public bool IsAdvancedFish()
        {
           // Same pattern as IsExperienceFish, matching the Advanced member.
           if(this.IsFish())
            {
                PropsItemTemplate thisTemplate  = this.GetTemplate();
                SaturationFishType type         = (SaturationFishType)thisTemplate.param1;
                if(type == SaturationFishType.Advanced)
                {
                    return true;
                }
            }
            return false;
        }   
        /// <summary>
		/// 判断是否假的物品。防止装备被卖。
		/// </summary>
		/// <returns><c>true</c>, if fake was ised, <c>false</c> otherwise.</returns>
    	public bool IsFake()
    	{
    		// A missing template counts as not fake; otherwise only the Fake sub type matches.
    		PropsItemTemplate design = this.GetTemplate();
    		if (design != null && design.sub_type == (int)PropsItemSubType.Fake)
    		{
    			return true;
    		}
    		return false;
    	}
    }
}
