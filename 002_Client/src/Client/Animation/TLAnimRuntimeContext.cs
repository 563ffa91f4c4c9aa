/*
 * Extends the animation runtime context so game stage units can be passed in as named input
 * resources. Each unit is wrapped, according to its type code, in the matching adapter and Anim
 * resource. A null unit, an unlisted type, or a unit whose class does not match its type code adds
 * nothing.
 */
using UnityEngine;
using Anim;
using Unique.StageUnits;
using Unique.Stages;

namespace Client.Animation
{
    public class TLAnimRuntimeContext : AnimRuntimeContext
    {
        public void AddInputResource(string key, StageUnit unit)
        {
            AnimResource resource = GetResourceFromStageUnit(unit);
            if (resource != null)
            {
                AddInputResource(key, resource);
            }
        }

        private AnimResource GetResourceFromStageUnit(StageUnit unit)
        {
            if (unit == null)
            {
                return null;
            }

            // Hero and player codes both map to AnimHero. A stage is reached through its
            // StageProxy, and the proxy's Stage is what gets wrapped.
            switch(unit.type)
            {
                case (int)UnitTypeCollections.MONSTER:{
                    Client.StageUnits.Monster monster = unit as Client.StageUnits.Monster;
                    if(monster != null)
                    {
                        return new AnimMonster(new TLAnimMonster(monster));
                    }
                }break;
                case (int)UnitTypeCollections.GADGET:{
                    Client.StageUnits.Gadget gadget = unit as Client.StageUnits.Gadget;
                    if(gadget != null)
                    {
                        return new AnimGadget(new TLAnimGadget(gadget));
                    }
                }break;
                case (int)UnitTypeCollections.HERO:
                case (int)UnitTypeCollections.PLAYER:  {
                    Client.StageUnits.PlayerUnit player = unit as Client.StageUnits.PlayerUnit;
                    if(player != null)
                    {
                        return new AnimHero(new TLAnimHero(player));
                    }
                }break;

                case (int)UnitTypeCollections.STAGE:{
                    StageProxy stage = unit as StageProxy;
                    if(stage != null)
                    {
                        return new AnimStage(new TLAnimStage(stage.Stage));
                    }
                }break;
            }

            return null;
        }
    }
}
