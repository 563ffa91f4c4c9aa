/*
 * Editor-side context that builds a resource for each template unit through AnimManager and
 * reports when the units have all answered. _LoadResources routes to _CreateResources, which
 * starts the first stage unit before any other unit, then the rest. Each creation callback and
 * each null unit slot bumps a shared counter, and the caller's callback fires when that counter
 * reaches the unit count. CreateUnit reuses a resource already stored under the unit's GUID.
 * Otherwise it loads one and wires it into the storyboard, and falls back to a placeholder
 * resource when loading yields nothing.
 */
using System;
using Metadata;
using UnityEngine;

namespace Anim
{
    public class AnimEditorContext : AnimContextBase
    {

        public AnimEditorContext()
        {

        }

        void _CreateResources(StoryBoard storyBoard,Action onCreate)
        {
            // With no units there is nothing to load, so the callback fires at once.
            if(template.units == null || template.units.Length == 0)
            {
                if(onCreate != null)
                {
                    onCreate();
                }
                return;
            }

            //force to create stage firstly
            for(int i = 0; i < template.units.Length; ++i)
            {
                AnimUnit unit = template.units[i];
                if(unit != null && unit.type == AnimUnitType.AnimUnitStage)
                {
                    CreateUnit(storyBoard, unit, false, (AnimResource r) =>
                        {
                            IncLoadCount(onCreate);
                        });
                    // The break ends the search after the first stage unit, so only one stage is
                    // started in this pass.
                    break;
                }
            }

            // Stage units are skipped in this pass because the first loop already started them.
            for(int i = 0; i < template.units.Length; ++i)
            {
                AnimUnit unit = template.units[i];
                if(unit != null)
                {
                    if(unit.type != AnimUnitType.AnimUnitStage)
                    {
                        CreateUnit(storyBoard, unit, false, (AnimResource r) =>
                            {
                                IncLoadCount(onCreate);
                            });
                    }
                }
                else
                {
                    // Null slots count as finished at once, so they still let the counter reach
                    // units.Length.
                    IncLoadCount(onCreate);
                }
            }


        }

        protected override void _LoadResources(Action onLoaded)
        {
            _CreateResources(storyBoard, onLoaded);
        }


        public void SetLetterBoxVisible(bool isVisible)
        {
            if(storyBoard != null)
            {
                storyBoard.isShowLetterBox = isVisible;
            }
        }

        /// <summary>
        /// A field shared by every IncLoadCount call on this context; it starts at zero.
        /// </summary>
        int loadCount;
        void IncLoadCount(Action onAllLoaded)
        {
            loadCount++;
            // Completion needs an exact match: with 3 units the callback fires on the third
            // increment only.
            if(loadCount == template.units.Length)
            {
                if(onAllLoaded != null)
                {
                    onAllLoaded();
                }
            }
        }

        public void CreateUnit(StoryBoard storyBoard, AnimUnit unit, bool createNew, Action<AnimResource> onLoaded = null)
        {
            AnimResource resource = GetResource<AnimResource>(unit.guid);

            // A resource already stored under the unit's GUID is handed back directly, with no
            // reload and no property change.
            if(resource == null)
            {
                AnimManager.Instance.Load(storyBoard, unit, (AnimResource res) =>
                    {
                        if(res != null)
                        {

                            // Unit is set before AddResource because its setter copies unit.guid
                            // into the resource's GUID, which AddResource uses as the dictionary
                            // key; otherwise the resource would be stored under its random
                            // constructor GUID.
                            res.Unit = unit;
                            res.SetStoryBoard(storyBoard);
                            AddResource(res);
                            if(res.UnityGameObject != null)
                            {
                                Transform trans = res.UnityGameObject.transform;

                                if(!res.IsStageResource())
                                {
                                    // Stage-type resources keep their parent; others move under
                                    // the storyboard with worldPositionStays false, so their local
                                    // position, rotation and scale values are kept.
                                    trans.SetParent(storyBoard.transform, false);
                                }

                                // A new unit takes its property from the loaded object's current
                                // transform; an existing unit instead pushes its stored property
                                // onto the object, except for gadgets.
                                if(createNew)
                                {
                                    unit.property = res.CreateDefaultProperty();
                                }
                                else if(!(res is AnimGadget))
                                {
                                    res.SetProperty(unit);
                                }
                            }

                            if(res is AnimCamera)
                            {
                                res.Visible = true;
                            }
                        }
                        else
                        {
                            // Event units get no placeholder, and the callback receives null.
                            // Other units get an AnimInvalidResource, named after the unit path
                            // for external resources and with a fixed label otherwise.
                            if(!AnimUtil.IsEventUnit(unit.type))
                            {
                                res = new AnimInvalidResource( unit.id, unit.type == AnimUnitType.AnimUnitExternalResource ? unit.path : "非法资源" );
                                res.Unit = unit;
                                AddResource( res );
                            }
                        }

                        if(onLoaded != null)
                        {
                            onLoaded(res);
                        }
                    });
            }
            else
            {
                if(onLoaded != null)
                {
                    onLoaded(resource);
                }
            }
        }


        /// <summary>
        /// Stage and scene resources stay where they are; every other resource shifts its object,
        /// its stored property and its position keyframes by the offset.
        /// </summary>
        public void MoveAllResourcesBy(Vector3 offset)
        {
            foreach(var res in resources.Values)
            {
                if(!(res is AnimStage) && !(res is AnimScene))
                {
                    res.MovePositionBy(offset);
                }
            }
        }


        /// <summary>
        /// Finish runs before Destroy on each resource; the dictionary is then emptied so the
        /// context keeps no destroyed resources.
        /// </summary>
        public void Finish()
        {
            foreach(var resource in resources.Values)
            {
                if(resource != null)
                {
                    resource.Finish();
                    resource.Destroy();
                }
            }
            resources.Clear();
        }


    }
}
