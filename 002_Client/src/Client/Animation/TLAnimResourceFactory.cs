/*
 * Builds the runtime objects a storyboard asks for, with one Load method per resource type, and
 * hands each one to the caller through the onLoaded callback. Heroes, monsters, NPCs, stages,
 * scenes, gadgets, external models and a camera are created or looked up in the game's managers.
 * Each is wrapped in the matching TLAnim adapter before the Anim resource receives it. Stage
 * creation uses the static difficulty and level fields, and monster and NPC units take their unit
 * ids from a counter. Several loaders return without calling onLoaded when their input is
 * rejected.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Anim;
using Unique;
using Unique.Scene;
using Unique.Stages;
using Unique.StageUnits;
using Unique.Cameras;
using Unique.Scripts;
using Unique.UIEngine;
using Client.Character;
using Client.Stages;
using Client.StageUnits;
using Client.Simulator;
using Metadata;

namespace Client.Animation
{
    public class TLAnimResourceFactory : IAnimResourceFactory
    {
        private readonly IAnimGameCamera gameCamera;
        /// <summary>
        /// Starting value of the unit-id counter that NextID advances.
        /// </summary>
        private int nextId = 7001;
        protected readonly TLAnimAPI api;

        /// <summary>
        /// These are static so callers can set difficulty and level before a storyboard loads its
        /// stage. LoadStage passes both into the new stage descriptor.
        /// </summary>
        public static LevelDifficulty CurrentLevelDifficulty = LevelDifficulty.Normal;
        public static int CurrentLevel = 1;
        /// <summary>
        /// Overwritten by every LoadCamera call, so it always refers to the camera adapter made
        /// most recently.
        /// </summary>
        public static TLAnimCamera TLCamera;

        public TLAnimResourceFactory()
        {
            gameCamera = new TLAnimGameCamera();

            api = new TLAnimAPI();
        }
        
        public IAnimAPI API { get { return api; } }

        public IAnimGameCamera GameCamera { get { return gameCamera; } }

        public void LoadGadget(StoryBoard storyBoard, int id, Action<AnimResource> onLoaded)
        {
            AnimGadget animGadget = null;
            // Gadgets are looked up only when the storyboard's stage resource is an AnimStage.
            // Otherwise, or when no gadget has this id, the callback receives null.
            AnimResource animScene = storyBoard.Context.GetResourceOfType(AnimUnitType.Stage);
            if(animScene is AnimStage)
            {
                IEnumerable<AnimGadget> gadgets = API.GetGadgets(animScene.ID);
                foreach(AnimGadget gadget in gadgets)
                {
                    if(gadget.ID == id)
                    {
                        animGadget = gadget;
                        break;
                    }
                }
            }
            if (onLoaded != null)
            {
                onLoaded(animGadget);
            }
        }

        public void LoadCamera(StoryBoard storyBoard, Action<AnimResource> onLoaded)
        {
            Camera cam = null;
            AnimCamera animCamera = null;
            // An existing Camera anywhere under the storyboard is reused, and a new one is made
            // only if none exists.
            cam = storyBoard.GetComponentInChildren<Camera>();
            if(cam == null)
            {
                GameObject obj = GameObjectCreator.New("AnimCamera", "Camera");
                obj.transform.SetParent(storyBoard.transform, false);
                cam = obj.AddComponent<Camera>();
                // The new camera starts disabled, is drawn after cameras of lower depth, and
                // clears to the game camera's background colour.
                cam.depth = 4.5f;
                cam.enabled = false;
                cam.clearFlags = CameraClearFlags.SolidColor;
                cam.backgroundColor = gameCamera.BackgroundColor;
                // Bits 20 to 24 are set, so mask is 0x1F00000 and the culling mask shows every
                // layer except those five. The & 31 keeps each shift inside the 32-bit range.
                int mask = 0;
                for (int i = 20; i < 25; i++)
                    mask |= (1 << (i & 31));
                cam.cullingMask = ~mask;
            }
            if (cam != null)
            {
                animCamera = new AnimCamera();
                TLCamera = new TLAnimCamera(cam);
                animCamera.SetImplement(TLCamera);
            }
            // Runs whether or not a camera was found, before the callback sees the result.
            UICameraManager.Instance.PreActiviteUILay(UILayer.UI3D);
            if (onLoaded != null)
            {
                onLoaded(animCamera);
            }
        }
        
        public virtual void LoadHero(StoryBoard storyBoard, int id, Action<AnimResource> onLoaded)
        {
            string name = API.GetHeroName(id);
            AnimHero animHero = new AnimHero(id, name);
            // Only id 0 is bound to a live unit, the host player. Any other id, or a missing host
            // player, yields an AnimHero with no implementation.
            if (id == 0)
            {
                HostPlayerUnit playerUnit = GameStageUnitManager.Instance.HostPlayer;
                if (playerUnit != null)
                {
                    animHero.SetImplement(new TLAnimHero(playerUnit));
                }	
            }

            if (onLoaded != null)
            {
                onLoaded(animHero);
            }
        }

        public void LoadHeroAtIndex(StoryBoard storyBoard, int index, bool initialOrder, Action<AnimResource> onLoaded)
        {
           
        }

        public void LoadScene(StoryBoard storyBoard, int id, Action<AnimResource> onLoaded)
        {
            // Ids of zero or below return before onLoaded is called, so the caller gets no
            // callback at all.
            if(id <= 0)
            {
                return;
            }
            string name = API.GetSceneName(id);
            AnimScene animScene = new AnimScene(id, name);

            SceneDataTemplate template = MetadataManager.Instance.GetTemplate<SceneDataTemplate>(id);
            // The returned scene is wrapped straight away, and OnSceneLoaded is passed as the
            // completion callback.
            Scene scene = SceneManager.Instance.LoadScene(template, OnSceneLoaded);
            if (scene != null)
            {
                animScene.SetImplement(new TLAnimScene(scene));
            }

            if (onLoaded != null)
            {
                onLoaded(animScene);
            }
        }

        public void LoadStage(StoryBoard storyBoard, int id, Action<AnimResource> onLoaded)
        {
            if (id <= 0)
            {
                return;
            }
            string name = API.GetStageName(id);
            AnimStage animStage = new AnimStage(id, name);
            StageManager stageManager = StageManager.Instance;
            // If the current stage already has this id, it is reused. If a different stage is
            // current, the method returns without calling onLoaded.
            if (stageManager.CurrentStage != null && stageManager.CurrentStage.template.id == animStage.ID)
            {
                animStage.SetImplement(new TLAnimStage(stageManager.CurrentStage));
            }
            else
            {
                if (stageManager.CurrentStage != null)
                {
                    return;
                }
                // A new stage is built with the static difficulty and level and then loaded. It is
                // made current if no stage is current by then, and has all its gadgets spawned.
                Stage stage = stageManager.CreateStage(new ClientStageDescriptor(id, CurrentLevelDifficulty, CurrentLevel));
                if (stage != null)
                {
                    stage.Load(OnStageLoaded);
                    animStage.SetImplement(new TLAnimStage(stage));
                    if (stageManager.CurrentStage == null)
                    {
                        stageManager.CurrentStage = stage;
                    }
                    SimulatorImpl.SpawnAllGadget(stage);
                }
            }

            if (onLoaded != null)
            {
                onLoaded(animStage);
            }
        }

        public void LoadMonster(StoryBoard storyBoard, int id, Action<AnimResource> onLoaded)
        {
            if (id <= 0)
            {
                return;
            }

            string name = API.GetMonsterName(id);
            AnimMonster animMonster = new AnimMonster(id, name);

            NPCTemplate monsterTemplate = MetadataManager.Instance.GetTemplate<NPCTemplate>(animMonster.ID);
            // A missing NPCTemplate passes null to onLoaded and logs the id.
            if(monsterTemplate == null)
            {
                onLoaded(null);
                Console.Error.WriteLine("找不到怪物模板, id="+animMonster.ID);
                return;
            }

            // Every unit gets a fresh id from NextID and starts at the origin with no rotation.
            MonsterDescriptor descriptor = new MonsterDescriptor()
            {
                unitID = NextID(),
                stageUnitMetadataType = 0x42,
                unitTemplateID = 0,
                npcTemplateID = id,
                position = new Vector3(0, 0, 0),
                rotation = Quaternion.Euler(new Vector3(0, 0, 0)),
                autoFixTransform = false
            };
            descriptor.autoFixTransform = false;

            // If the created unit is not a Monster, the AnimMonster reaches the callback with no
            // implementation.
            Monster monster = Unique.StageUnits.StageUnitManager.Instance.CreateStageUnit(descriptor) as Monster;
            if (monster != null)
            {
                animMonster.SetImplement(new TLAnimMonster(monster));
            }

            if (onLoaded != null)
            {
                onLoaded(animMonster);
            }
        }

        public void LoadExternalResource(StoryBoard storyBoard, int id, string path, Action<AnimResource> onLoaded)
        {
            // A null or empty path returns without calling onLoaded.
            if (String.IsNullOrEmpty(path))
            {
                return;
            }
            // The LOD variant of the path serves both as the resource name and as the model to
            // create. If the model cannot be created, the callback receives null instead of a
            // resource.
            string resPath = GFXPathTools.GetLODPath(path);
            AnimExternalResource animExternalResource = new AnimExternalResource(0, resPath);
            Model model = ModelManager.Instance.CreateModel(resPath);
            if (model != null)
            {
                animExternalResource.SetImplement(new TLAnimExternalResource(model));
            }
            else
            {
                animExternalResource = null;
            }

            if (onLoaded != null)
            {
                onLoaded(animExternalResource);
            }
        }

        public void LoadNPC(StoryBoard storyBoard, int id, Action<AnimResource> onLoaded)
        {
            if (id <= 0)
            {
                return;
            }

            string name = API.GetNPCName(id);
            AnimNPC animNPC = new AnimNPC(id, name);

            NPCTemplate monsterTemplate = MetadataManager.Instance.GetTemplate<NPCTemplate>(animNPC.ID);
            // Unlike LoadMonster, a missing template here returns without calling onLoaded.
            if (monsterTemplate == null)
            {           
                return;
            }

            // Built like the monster descriptor but with both type fields at zero. The created
            // Monster is wrapped in TLAnimNPC rather than TLAnimMonster.
            MonsterDescriptor descriptor = new MonsterDescriptor()
            {
                unitID = NextID(),
                stageUnitMetadataType = 0x00,
                unitTemplateID = 0x00,
                npcTemplateID = id,
                position = new Vector3(0, 0, 0),
                rotation = Quaternion.Euler(new Vector3(0, 0, 0)),
                autoFixTransform = false
            };
            descriptor.autoFixTransform = false;

            Monster monster = Unique.StageUnits.StageUnitManager.Instance.CreateStageUnit(descriptor) as Monster;
            if (monster != null)
            {
                animNPC.SetImplement(new TLAnimNPC(monster));
            }

            if (onLoaded != null)
            {
                onLoaded(animNPC);
            }
        }
        #region Protected
        /// <summary>
        /// Returns the counter after incrementing it. Starting from 7001, the calls yield 7002,
        /// 7003 and so on up to 8001. The call that finds 8001 resets the counter and returns 7001,
        /// and then the cycle repeats.
        /// </summary>
        protected int NextID()
        {
            int ret = nextId++;
            if (ret > 8000)
            {
                nextId = 7001;
            }
            return nextId;
        }

        protected void OnSceneLoaded(Scene scene)
        {
        }
        
        protected void OnStageLoaded(Stage stage)
        {
        }
        #endregion
    }
}
