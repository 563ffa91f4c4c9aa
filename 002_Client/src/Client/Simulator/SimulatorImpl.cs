/*
 * Turns stage-template metadata into live stage units by building a kind-specific descriptor,
 * passing it to StageUnitManager.Instance.CreateStageUnit and downcasting the result. Each unit
 * kind follows the same path: a Spawn method that logs to Console.Error and returns null when
 * creation fails, a SpawnAll method that walks the stage template's list for that kind, and
 * Destroy/DestroyAll methods that forward to StageUnitManager with a callback. SpawnStageUnit
 * dispatches a single metadata entry by its type. Two static registries hold removed script groups
 * and spawned unit IDs per object type. They are shared by every call and persist until they are
 * cleared.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Metadata;
using Unique;
using Unique.Stages;
using Unique.StageUnits;
using Client.UI;
using Unique.Web;
using Client.StageUnits;

namespace Client.Simulator
{
    public static class SimulatorImpl
    {
        /// <summary>
        /// Built once when the class is first used. It maps a prefab pool type key to how many
        /// instances Preload should warm up, and only Preload reads it.
        /// </summary>
        private static readonly Dictionary<string, int> _config = _PrefabsPoolConfig();

        #region AreaUnit
        /// <summary>
        /// Forwards id, type, template ID and 3D shape to _CreateWaypointUnit. onAdd runs only on
        /// success and receives both the new unit and the metadata it came from, so callers can
        /// record the pairing.
        /// </summary>
        public static AreaUnit SpawnAreaUnit(AreaUnitMetadata sut, Action<AreaUnit, AreaUnitMetadata> onAdd = null)
        {
            var unit = _CreateWaypointUnit(
                sut.id,
                (int) sut.type,
                sut.areaUnitTemplateID,
                sut.shape3d
                );

            if (unit != null)
            {
                onAdd?.Invoke(unit, sut);

                return unit;
            }

            // Failure is reported but not thrown, so callers must handle the null return.
            Console.Error.WriteLine("Could not create wormchole unit with unitID: {0}, type: {1}, template: {2}", sut.id, sut.type, sut.areaUnitTemplateID);

            return null;
        }

        /// <summary>
        /// The callback given to StageUnitManager ignores its own argument and passes back the
        /// original reference, so onRemoved receives the unit exactly as the caller passed it.
        /// </summary>
        public static void DestroyAreaUnit(AreaUnit stageUnit, Action<AreaUnit> onRemoved = null)
        {
            StageUnitManager.Instance.DestroyStageUnit(stageUnit, unit =>
            {
                onRemoved?.Invoke(stageUnit);
            });
        }

        /// <summary>
        /// Spawns in template list order, casting each entry to AreaUnitMetadata first. Failures
        /// are only logged, so the loop continues past them. The removed-group check is not applied
        /// here.
        /// </summary>
        public static void SpawnAllAreaUnit(Stage stage, Action<AreaUnit, AreaUnitMetadata> onAdd = null)
        {
            var datas = stage.template.GetList(StageUnitMetadataType.AreaUnit);

            for (int i = 0; i < datas.Count; ++i)
            {
                var stageUnitMetadata = datas[i];
                var meta = stageUnitMetadata as AreaUnitMetadata;

                SpawnAreaUnit(meta, onAdd);
            }
        }

        /// <summary>
        /// Removes every unit held under the AreaUnit stage-unit type. The callback casts with as,
        /// so onRemoved sees null for any unit that is not an AreaUnit.
        /// </summary>
        public static void DestroyAllAreaUnit(Action<AreaUnit> onRemoved = null)
        {
            _DestroyAll<AreaUnit>((int) StageUnitType.AreaUnit, onRemoved);
        }

        /// <summary>
        /// Returns null when the manager creates nothing or creates a unit of another class, and
        /// SpawnAreaUnit turns that null into a logged error.
        /// </summary>
        private static AreaUnit _CreateWaypointUnit(int unitID_, int stageUnitMetadataType_, int unitTemplateID_, Shape3DMetadata shapeData)
        {
            var stageUnitManager = StageUnitManager.Instance;

            var descriptor = new AreaUnitDescriptor()
            {
                unitID = unitID_,
                stageUnitMetadataType = stageUnitMetadataType_,
                unitTemplateID = unitTemplateID_,
                shape = shapeData.CreateInstance()
            };

            StageUnit stageUnit = stageUnitManager.CreateStageUnit(descriptor);

            return stageUnit as AreaUnit;
        }
        #endregion AreaUnit

        #region CameraAreaUnit
        /// <summary>
        /// When useOffset is false the offset is passed as null, so the stored offset matters only
        /// when the flag is set. The poses are turned into an array with ToArray before creation.
        /// </summary>
        public static CameraAreaUnit SpawnCameraAreaUnit(CameraAreaUnitMetadata sut, Action<CameraAreaUnit, CameraAreaUnitMetadata> onAdd = null)
        {
            var unit = _CreateCameraAreaUnit(
                sut.id,
                (int) sut.type,
                sut.cameraAreaUnitTemplateID,
                sut.shape3d,
                !sut.useOffset ? null : sut.offset,
                sut.poses.ToArray(),
                sut.priority,
                sut.mask
                );

            if (unit != null)
            {
                onAdd?.Invoke(unit, sut);

                return unit;
            }

            Console.Error.WriteLine("Could not create trigger unit with unitID: {0}, type: {1}, template: {2}", sut.id, sut.type, sut.cameraAreaUnitTemplateID);

            return null;
        }

        public static void DestroyCameraAreaUnit(CameraAreaUnit stageUnit, Action<CameraAreaUnit> onRemoved = null)
        {
            StageUnitManager.Instance.DestroyStageUnit(stageUnit, unit =>
            {
                onRemoved?.Invoke(stageUnit);
            });
        }

        public static void SpawnAllCameraAreaUnit(Stage stage, Action<CameraAreaUnit, CameraAreaUnitMetadata> onAdd = null)
        {
            var datas = stage.template.GetList(StageUnitMetadataType.CameraAreaUnit);

            for (int i = 0; i < datas.Count; ++i)
            {
                var stageUnitMetadata = datas[i];
                var meta = stageUnitMetadata as CameraAreaUnitMetadata;

                SpawnCameraAreaUnit(meta, onAdd);
            }
        }

        public static void DestroyAllCameraAreaUnit(Action<CameraAreaUnit> onRemoved = null)
        {
            _DestroyAll<CameraAreaUnit>((int) StageUnitType.CameraAreaUnit, onRemoved);
        }

        /// <summary>
        /// The host player from PlayerManager is attached as the camera target at creation time, so
        /// the unit receives whichever player is the host when this runs.
        /// </summary>
        private static CameraAreaUnit _CreateCameraAreaUnit(int unitID_, int stageUnitMetadataType_, int unitTemplateID_, Shape3DMetadata shapeData, CameraPose offset_, CameraPose[] poses_, int priority_, int mask_)
        {
            var stageUnitManager = StageUnitManager.Instance;

            var descriptor = new CameraAreaUnitDescriptor()
            {
                unitID = unitID_,
                stageUnitMetadataType = stageUnitMetadataType_,
                unitTemplateID = unitTemplateID_,
                shape = shapeData.CreateInstance(),
                offset = offset_,
                poses = poses_,
                priority = priority_,
                mask = mask_,
                target = Client.Character.PlayerManager.Instance.GetHostPlayer()
            };

            StageUnit stageUnit = stageUnitManager.CreateStageUnit(descriptor);

            return stageUnit as CameraAreaUnit;
        }
        #endregion CameraAreaUnit

        #region FishPondUnit
        /// <summary>
        /// Unlike area and camera units, the fish pond descriptor carries position, orientation and
        /// scale directly instead of a shape, together with the fishing spot and weight.
        /// </summary>
        public static FishPondUnit SpawnFishPondUnit(FishPondUnitMetadata sut, Action<FishPondUnit, FishPondUnitMetadata> onAdd = null)
        {
            var unit = _CreateFishPondUnit(
                sut.id,
                (int) sut.type,
                sut.fishPondUnitTemplateID,
                sut.position,
                sut.orientation,
                sut.scale,
                sut.fishingSpot,
                sut.weight
                );

            if (unit != null)
            {
                onAdd?.Invoke(unit, sut);

                return unit;
            }

            Console.Error.WriteLine("Could not create wormchole unit with unitID: {0}, type: {1}, template: {2}", sut.id, sut.type, sut.fishPondUnitTemplateID);

            return null;
        }

        public static void DestroyFishPondUnit(FishPondUnit stageUnit, Action<FishPondUnit> onRemoved = null)
        {
            StageUnitManager.Instance.DestroyStageUnit(stageUnit, unit =>
            {
                onRemoved?.Invoke(stageUnit);
            });
        }

        public static void SpawnAllFishPondUnit(Stage stage, Action<FishPondUnit, FishPondUnitMetadata> onAdd = null)
        {
            var datas = stage.template.GetList(StageUnitMetadataType.FishPondUnit);

            for (int i = 0; i < datas.Count; ++i)
            {
                var stageUnitMetadata = datas[i];
                var meta = stageUnitMetadata as FishPondUnitMetadata;

                SpawnFishPondUnit(meta, onAdd);
            }
        }

        public static void DestroyAllFishPondUnit(Action<FishPondUnit> onRemoved = null)
        {
            _DestroyAll<FishPondUnit>((int) StageUnitType.FishPondUnit, onRemoved);
        }

        /// <summary>
        /// Orientation is stored as the raw Euler vector. Unlike monsters, pallets and wormholes,
        /// it gets no Quaternion conversion here.
        /// </summary>
        private static FishPondUnit _CreateFishPondUnit(int unitID_, int stageUnitMetadataType_, int unitTemplateID_, Vector3 position_, Vector3 orientation_, Vector3 scale_, FishingSpot fishingSpots_, int weight_)
        {
            var stageUnitManager = StageUnitManager.Instance;

            var descriptor = new FishPondUnitDescriptor()
            {
                unitID = unitID_,
                stageUnitMetadataType = stageUnitMetadataType_,
                unitTemplateID = unitTemplateID_,
                position = position_,
                orientation = orientation_,
                scale = scale_,
                fishingSpot = fishingSpots_,
                weight = weight_
            };

            StageUnit stageUnit = stageUnitManager.CreateStageUnit(descriptor);

            return stageUnit as FishPondUnit;
        }
        #endregion FishPondUnit

        #region Gadget
        /// <summary>
        /// The metadata id also serves as unitTemplateID. The transform is applied after creation,
        /// in this order: world position, world Euler angles, then scale in Space.Self. This makes
        /// the metadata placement the last one applied in this method.
        /// </summary>
        public static Gadget SpawnGadget(GadgetMetadata sut, Action<Gadget, GadgetMetadata> onAdd = null)
        {
            var unit = _CreateGadget(
                sut.id,
                (int) sut.type,
                sut.id,
                sut.gadgetTemplateID,
                sut.startStateIndex,
                sut.interactRadius);

            if (unit != null)
            {
                unit.SetPosition(sut.position, Space.World);
                unit.SetEulerAngles(sut.orientation, Space.World);
                unit.SetScale(sut.scale3, Space.Self);

                onAdd?.Invoke(unit, sut);

                return unit;
            }

            Console.Error.WriteLine("Could not create gadget unit with unitID: {0}, type: {1}, template: {2}", sut.id, sut.type, sut.gadgetTemplateID);

            return null;
        }

        /// <summary>
        /// Goes through the generic _Destroy helper, so onRemoved gets the caller's own typed
        /// reference like the other per-type Destroy methods.
        /// </summary>
        public static void DestroyGadget(Gadget stageUnit, Action<Gadget> onRemoved = null)
        {
            _Destroy(stageUnit, onRemoved);
        }

        public static void SpawnAllGadget(Stage stage, Action<Gadget, GadgetMetadata> onAdd = null)
        {
            var datas = stage.template.GetList(StageUnitMetadataType.Gadget);

            for (int i = 0; i < datas.Count; ++i)
            {
                var stageUnitMetadata = datas[i];
                var meta = stageUnitMetadata as GadgetMetadata;

                SpawnGadget(meta, onAdd);
            }
        }

        /// <summary>
        /// Selects gadgets by the ClientObjectType.Gadget key rather than a StageUnitType value.
        /// That int is the key StageUnitManager uses to find the units to remove.
        /// </summary>
        public static void DestroyAllGadget(Action<Gadget> onRemoved = null)
        {
            _DestroyAll<Gadget>(ClientObjectType.Gadget, onRemoved);
        }

        /// <summary>
        /// Looks up the GadgetTemplate first and returns null without calling StageUnitManager when
        /// the template ID is unknown, so unit creation is never attempted for it.
        /// </summary>
        private static Gadget _CreateGadget(int unitID_, int stageUnitMetadataType_, int unitTemplateID_, int gadgetTemplateID_, int startStateIndex_, float interactRadius_)
        {
            var gadgetTemplate = MetadataManager.Instance.GetTemplate<GadgetTemplate>(gadgetTemplateID_);

            if (gadgetTemplate == null) 
            {
                return null;
            }

            var stageUnitManager = StageUnitManager.Instance;

            var descriptor = new GadgetDescriptor()
            {
                unitID = unitID_,
                startStateIndex = startStateIndex_,
                stageUnitMetadataType = stageUnitMetadataType_,
                unitTemplateID = unitTemplateID_,
                gadgetTemplateID = gadgetTemplateID_,
                interactRadius = interactRadius_
            };

            StageUnit stageUnit = stageUnitManager.CreateStageUnit(descriptor);

            var gadget = stageUnit as Gadget;

            return gadget;
        }
        #endregion Gadget

        #region NormalMonster
        /// <summary>
        /// Returns null without creating anything when the point's group was marked through
        /// AddRemovedGroup. Otherwise the point activates when force is true or a
        /// MathUtility.RandomSingle roll is at most the template's activateRate; with a rate of
        /// 0.4, rolls up to 0.4 activate it. An inactive point also returns null, with no error
        /// logged.
        /// </summary>
        public static Monster SpawnMonsterBirthPoint(MonsterBirthPointMetadata sut, bool force = false, Action<Monster, MonsterBirthPointMetadata> onAdd = null)
        {
            if (IsRemovedGroup(sut.group))
            {
                return null;
            }

            var template = MetadataManager.Instance.GetTemplate<MonsterBirthPointTemplate>(sut.monsterBirthPointTemplateID);

            bool canActivate = force || MathUtility.RandomSingle() <= template.activateRate;

            if (canActivate)
            {
                var monsterList = template.monsterList;

                int listCount = monsterList.Count;

                float rateSum = 0;

                // A single roll is taken before the weights are summed and is reused for the whole
                // selection below.
                float randomRate = MathUtility.RandomSingle();

                // Weights need not add up to 1. Each is divided by rateSum below, so only their
                // ratios matter.
                for (int i = 0; i < listCount; i++)
                {
                    rateSum += monsterList[i].activateRate;
                }

                float sum = 0;

                int index = 0;

                // Walks the cumulative normalised weights until the roll falls in the half-open
                // band [sum, sum + share). Example: weights 1 and 3 give rateSum 4 and shares 0.25
                // and 0.75. A roll of 0.6 misses [0, 0.25), sum becomes 0.25, then it hits [0.25,
                // 1.0), so index 1 is chosen.
                for (; index < listCount; ++index)
                {
                    var activeRate = monsterList[index].activateRate / rateSum;
                    if (sum <= randomRate && randomRate < sum + activeRate)
                    {
                        break;
                    }

                    sum += activeRate;
                }

                var monster = template.monsterList[index];

                // The birth point's id is used as both unitID and unitTemplateID. The chosen list
                // entry supplies only the NPC template.
                var unit = _CreateMonster(
                    sut.id,
                    (int) sut.type,
                    sut.id,
                    monster.npcTemplateID,
                    sut.position,
                    sut.orientation
                    );

                if (unit != null)
                {
                    onAdd?.Invoke(unit, sut);

                    return unit;
                }

                Console.Error.WriteLine("Could not create Spawn Monster with unitID: {0}, type: {1}, template: {2}", sut.id, sut.type, monster.npcTemplateID);
            }

            return null;
        }

        /// <summary>
        /// Skips the group check, activation roll and weighted selection entirely and spawns the
        /// given NPC template at the point's position and orientation. No callback runs, and a
        /// failure returns null without logging.
        /// </summary>
        public static Monster SpawnMonsterBirthPoint(MonsterBirthPointMetadata sut, int npcTemplateID)
        {
            return _CreateMonster(
                    sut.id,
                    (int) sut.type,
                    sut.id,
                    npcTemplateID,
                    sut.position,
                    sut.orientation
                    );
        }

        /// <summary>
        /// Birth-point monsters are ordinary Monster units, so removal goes through the same path
        /// as normal monsters.
        /// </summary>
        public static void DestroyMonsterBirthPoint(Monster monster, Action<Monster> onRemoved = null)
        {
            DestroyNormalMonster(monster, onRemoved);
        }

        /// <summary>
        /// Reads monsterBornPointDatas directly rather than through GetList, and passes force as
        /// false. Every point therefore goes through its activation roll, and some may spawn
        /// nothing.
        /// </summary>
        public static void SpawnAllMonsterBirthPoint(Stage stage, Action<Monster, MonsterBirthPointMetadata> onAdd = null)
        {
            var datas = stage.template.monsterBornPointDatas;

            for (int i = 0; i < datas.Count; ++i)
            {
                var stageUnitMetadata = datas[i];
                var meta = stageUnitMetadata as MonsterBirthPointMetadata;

                SpawnMonsterBirthPoint(meta, false, onAdd);
            }
        }

        /// <summary>
        /// Delegates to DestroyAllMonster, which removes by the ClientObjectType.Monster key rather
        /// than by birth-point origin.
        /// </summary>
        public static void DestroyAllMonsterBirthPoint(Action<Monster> onRemoved = null)
        {
            DestroyAllMonster(onRemoved);
        }

        /// <summary>
        /// Does not consult IsRemovedGroup. Only SpawnStageUnit and SpawnMonsterBirthPoint do, so a
        /// direct call spawns units even from removed groups.
        /// </summary>
        public static Monster SpawnNormalMonster(NormalMonsterMetadata sut, Action<Monster, NormalMonsterMetadata> onAdd = null)
        {
            var unit = _CreateMonster(
                sut.id,
                (int) sut.type,
                sut.id,
                sut.monsterTemplateID,
                sut.position,
                sut.orientation
                );

            if (unit != null)
            {
                onAdd?.Invoke(unit, sut);
                return unit;
            }

            Console.Error.WriteLine("Could not create Normal Monster with unitID: {0}, type: {1}, template: {2}", sut.id, sut.type, sut.monsterTemplateID);

            return null;
        }

        /// <summary>
        /// The callback casts the manager's unit with as, so onRemoved receives null if that unit
        /// is not a Monster.
        /// </summary>
        public static void DestroyNormalMonster(Monster monster, Action<Monster> onRemoved = null)
        {
            StageUnitManager.Instance.DestroyStageUnit(monster, unit =>
            {
                onRemoved?.Invoke(unit as Monster);
            });
        }

        /// <summary>
        /// Replaces the metadata's monsterTemplateID with npcTemplateID. No onAdd callback runs,
        /// and the result is returned whether or not creation succeeded.
        /// </summary>
        public static Monster SpawnNormalMonster(NormalMonsterMetadata sut, int npcTemplateID)
        {
            var unit = _CreateMonster(
                sut.id,
                (int) sut.type,
                sut.id,
                npcTemplateID,
                sut.position,
                sut.orientation
                );

            if (unit == null)
            {
                Console.Error.WriteLine("Could not create Normal Monster with unitID: {0}, type: {1}, template: {2}", sut.id, sut.type, sut.monsterTemplateID);
            }

            return unit;
        }

        /// <summary>
        /// Reads normalMonsterDatas from the template directly. Entries spawn in list order, and
        /// each failure is logged and skipped.
        /// </summary>
        public static void SpawnAllNormalMonster(Stage stage, Action<Monster, NormalMonsterMetadata> onAdd = null)
        {
            var datas = stage.template.normalMonsterDatas;

            for (int i = 0; i < datas.Count; ++i)
            {
                var stageUnitMetadata = datas[i];
                var meta = stageUnitMetadata as NormalMonsterMetadata;

                SpawnNormalMonster(meta, onAdd);
            }
        }

        /// <summary>
        /// Returns null before any unit is created when the NPC template ID is unknown. rotation_
        /// is converted with Quaternion.Euler, so it holds Euler angles in degrees as Unity
        /// expects.
        /// </summary>
        private static Monster _CreateMonster(int unitID_, int stageUnitMetadataType_, int unitTemplateID_, int npcTemplateID_, Vector3 position_, Vector3 rotation_)
        {
            var npcTemplate = MetadataManager.Instance.GetTemplate<NPCTemplate>(npcTemplateID_);
            if (npcTemplate != null)
            {
                var descriptor = new MonsterDescriptor()
                {
                    unitID = unitID_,
                    stageUnitMetadataType = stageUnitMetadataType_,
                    unitTemplateID = unitTemplateID_,
                    npcTemplateID = npcTemplateID_,
                    position = position_,
                    rotation = Quaternion.Euler(rotation_)
                };

                StageUnitManager stageNPCManager = StageUnitManager.Instance;
                StageUnit stageUnit = stageNPCManager.CreateStageUnit(descriptor);
                return stageUnit as Monster;
            }

            return null;
        }
        #endregion NormalMonster

        #region PalletUnit
        /// <summary>
        /// Creation is handed whole to _CreatePalletUnit, which reads the metadata itself. onAdded
        /// fires only when a PalletUnit comes back.
        /// </summary>
        public static PalletUnit SpawnPalletUnit(PalletUnitMetadata sut, Action<PalletUnit, PalletUnitMetadata> onAdded = null)
        {
            var unit = _CreatePalletUnit(sut);

            if (unit != null)
            {
                onAdded?.Invoke(unit, sut);

                return unit;
            }

            Console.Error.WriteLine(string.Format("Could not create Monster with unitID: {0}, type: {1}, template: {2}", sut.id, sut.type, sut.palletUnitTemplateID));

            return null;
        }

        public static void DestroyPalletUnit(PalletUnit palletUnit, Action<PalletUnit> onRemoved = null)
        {
            StageUnitManager.Instance.DestroyStageUnit(palletUnit, unit =>
            {
                onRemoved?.Invoke(unit as PalletUnit);
            });
        }

        /// <summary>
        /// Passes StageUnitType.PalletUnit uncast rather than as an int. Since an enum does not
        /// convert to int implicitly, this call resolves to a different DestroyStageUnit overload
        /// than the int-keyed _DestroyAll helper.
        /// </summary>
        public static void DestroyAllPalletUnit(Action<PalletUnit> onRemoved = null)
        {
            StageUnitManager.Instance.DestroyStageUnit(StageUnitType.PalletUnit, unit =>
            {
                onRemoved?.Invoke(unit as PalletUnit);
            });
        }

        public static void SpawnAllPalletUnit(Stage stage, Action<PalletUnit, PalletUnitMetadata> onAdd = null)
        {
            var datas = stage.template.palletUnitDatas;

            for (int i = 0; i < datas.Count; ++i)
            {
                var stageUnitMetadata = datas[i];
                var meta = stageUnitMetadata as PalletUnitMetadata;

                SpawnPalletUnit(meta, onAdd);
            }
        }

        /// <summary>
        /// Unlike the other creators, this one passes the shape metadata as it is instead of
        /// calling CreateInstance. The metadata id also fills unitTemplateID, while
        /// palletUnitTemplateID goes to palletTemplateID.
        /// </summary>
        private static PalletUnit _CreatePalletUnit(PalletUnitMetadata metadata)
        {
            var palletDescriptor = new PalletUnitDescriptor()
            {
                unitID = metadata.id,
                stageUnitMetadataType = (int)metadata.type,
                unitTemplateID = metadata.id,
                palletTemplateID = metadata.palletUnitTemplateID,
                shape = metadata.shape3d,
                position = metadata.position,
                rotation = Quaternion.Euler(metadata.orientation)
            };

            var stageUnit = StageUnitManager.Instance.CreateStageUnit(palletDescriptor) as PalletUnit;

            return stageUnit;
        }
        #endregion PalletUnit

        /// <summary>
        /// With a preloader, each pool type goes to PreloadByPool and the configured count is not
        /// used. Without one, an existing pool preloads count instances at once. A missing pool is
        /// created first and preloads from inside the CreatePool callback, once the pool exists.
        /// </summary>
        public static void Preload(WebNodePreloader preloader = null)
        {
            foreach (var kv in _config)
            {
                string type = kv.Key;
                int count = kv.Value;

                if (preloader != null)
                {
                    preloader.PreloadByPool(type);
                }
                else
                {
                    var pool = PrefabPool.GetPool(type);
                    if (pool != null)
                    {
                        pool.Preload(count);
                    }
                    else
                    {
                        PrefabPool.CreatePool(type,
                            (pool1) => 
                            {
                                pool1.Preload(count);
                            });
                    }
                }
            }
        }

        /// <summary>
        /// Supplies the pool-type-to-count table that _config is initialised from. Preload iterates
        /// whatever entries it holds.
        /// </summary>
        private static Dictionary<string, int> _PrefabsPoolConfig()
        {
            var dict = new Dictionary<string, int>();

            return dict;
        }


        #region WormholeUnit
        /// <summary>
        /// Converts the list fields to arrays and turns the Euler orientation into a Quaternion.
        /// activeCondition becomes a bool that is true only for Area_In_Or_Out.In. As with gadgets,
        /// the metadata id is also the unitTemplateID.
        /// </summary>
        public static WormholeUnit SpawnWormholeUnit(WormholeUnitMetadata sut, Action<WormholeUnit, WormholeUnitMetadata> onAdd = null)
        {
            var unit = _CreateWormholeUnit(
                sut.id,
                (int) sut.type,
                sut.id,
                sut.wormholeUnitTemplateID,
                sut.enable,
                sut.delayTime,
                sut.shape3d, 
                sut.exits.ToArray(), 
                sut.effectCampType, 
                sut.effectTargetType, 
                sut.objectTypes.ToArray(),
                sut.activeCondition == Area_In_Or_Out.In,
                sut.position,
                Quaternion.Euler(sut.orientation),
                sut.scale
                );

            if (unit != null)
            {
                onAdd?.Invoke(unit, sut);

                return unit;
            }

            Console.Error.WriteLine("Could not create wormchole unit with unitID: {0}, type: {1}, template: {2}", sut.id, sut.type, sut.wormholeUnitTemplateID);

            return null;
        }

        public static void DestroyWormholeUnit(WormholeUnit stageUnit, Action<WormholeUnit> onRemoved = null)
        {
            StageUnitManager.Instance.DestroyStageUnit(stageUnit, unit =>
            {
                onRemoved?.Invoke(stageUnit);
            });
        }

        public static void SpawnAllWormholeUnit(Stage stage, Action<WormholeUnit, WormholeUnitMetadata> onAdd = null)
        {
            var datas = stage.template.GetList(StageUnitMetadataType.WormholeUnit);

            for (int i = 0; i < datas.Count; ++i)
            {
                var stageUnitMetadata = datas[i];
                var meta = stageUnitMetadata as WormholeUnitMetadata;

                SpawnWormholeUnit(meta, onAdd);
            }
        }

        public static void DestroyAllWormholeUnit(Action<WormholeUnit> onRemoved = null)
        {
            _DestroyAll<WormholeUnit>((int) StageUnitType.WormholeUnit, onRemoved);
        }

        /// <summary>
        /// delayTime is clamped to at least 0.3: a configured 0 or 0.1 becomes 0.3, while 1.2 stays
        /// 1.2. objectTypes_ is copied into a new List, so later writes to the passed array do not
        /// reach the descriptor.
        /// </summary>
        private static WormholeUnit _CreateWormholeUnit(int unitID_, int stageUnitMetadataType_, int unitTemplateID_, int wormholeTemplateID_, 
            bool enable_, float delayTime_, Shape3DMetadata shapeData, WormholeExit[] exits_, int effectCampTypeMask_, int effectTargetTypeMask_, int[] objectTypes_, bool enterActive_,
            Vector3 position_, Quaternion rotation_, Vector3 scale_)
        {
            var stageUnitManager = StageUnitManager.Instance;

            var wormholeUnitDescriptor = new WormholeUnitDescriptor()
            {
                unitID = unitID_,
                stageUnitMetadataType = stageUnitMetadataType_,
                unitTemplateID = unitTemplateID_,
                enable = enable_,
                wormholeTemplateID = wormholeTemplateID_,
                delayTime = Mathf.Max(delayTime_, 0.3f),
                shape = shapeData.CreateInstance(),
                exits = exits_,
                effectCampTypeMask = effectCampTypeMask_,
                effectTargetTypeMask = effectTargetTypeMask_,
                objectTypes = new List<int>(objectTypes_),
                enterActive = enterActive_,
                position = position_,
                rotation = rotation_,
                scale = scale_
            };

            StageUnit stageUnit = stageUnitManager.CreateStageUnit(wormholeUnitDescriptor);

            return stageUnit as WormholeUnit;
        }
        #endregion WormholeUnit

        /// <summary>
        /// Runs the removed-group check, then sends one metadata entry to its per-type Spawn
        /// method. RareMonsterBirthPoint, Mechanism and HiddenStageTransport are recognised but
        /// produce no unit, and any unlisted type also ends in null. Monster birth points go
        /// through the random activation roll, because force defaults to false.
        /// </summary>
        public static StageUnit SpawnStageUnit(StageUnitMetadata sut)
        {
            if (IsRemovedGroup(sut.group))
            {
                return null;
            }

            switch (sut.type)
            {
                case StageUnitMetadataType.NormalMonster:
                    return Client.Simulator.SimulatorImpl.SpawnNormalMonster(sut as NormalMonsterMetadata);

                case StageUnitMetadataType.MonsterBirthPoint:
                    return Client.Simulator.SimulatorImpl.SpawnMonsterBirthPoint(sut as MonsterBirthPointMetadata);

                case StageUnitMetadataType.PalletUnit:
                    return Client.Simulator.SimulatorImpl.SpawnPalletUnit(sut as PalletUnitMetadata);

                case StageUnitMetadataType.RareMonsterBirthPoint:
                case StageUnitMetadataType.Mechanism:
                case StageUnitMetadataType.HiddenStageTransport:
                    break;
                case StageUnitMetadataType.Gadget:
                    return SpawnGadget(sut as GadgetMetadata);

                case StageUnitMetadataType.AreaUnit:
                    return Client.Simulator.SimulatorImpl.SpawnAreaUnit(sut as AreaUnitMetadata);

                case StageUnitMetadataType.WormholeUnit:
                    return Client.Simulator.SimulatorImpl.SpawnWormholeUnit(sut as WormholeUnitMetadata);

                case StageUnitMetadataType.CameraAreaUnit:
                    return Client.Simulator.SimulatorImpl.SpawnCameraAreaUnit(sut as CameraAreaUnitMetadata);

                case StageUnitMetadataType.FishPondUnit:
                    return Client.Simulator.SimulatorImpl.SpawnFishPondUnit(sut as FishPondUnitMetadata);
            }

            return null;
        }

        #region Destroyer
        public static void DestroyAllMonster(Action<Monster> onRemoved = null)
        {
            StageUnitManager.Instance.DestroyStageUnit(ClientObjectType.Monster, unit =>
            {
                onRemoved?.Invoke(unit as Monster);
            });
        }

        /// <summary>
        /// Generic form of the per-type Destroy methods. onRemoved receives the caller's typed
        /// reference rather than the manager's StageUnit, so no cast is needed.
        /// </summary>
        public static void _Destroy<StageUnitT>(StageUnitT stageUnit, Action<StageUnitT> onRemoved = null)
            where StageUnitT : StageUnit
        {
            StageUnitManager.Instance.DestroyStageUnit(stageUnit, unit =>
            {
                onRemoved?.Invoke(stageUnit);
            });
        }

        /// <summary>
        /// Removes every unit the manager holds under the given int type key. Each unit is cast
        /// with as, so onRemoved receives null for a unit that is not a StageUnitT.
        /// </summary>
        private static void _DestroyAll<StageUnitT>(int clientObjectType, Action<StageUnitT> onRemoved = null)
            where StageUnitT : StageUnit
        {
            StageUnitManager.Instance.DestroyStageUnit(clientObjectType, unit =>
            {
                onRemoved?.Invoke(unit as StageUnitT);
            });
        }
        #endregion Destroyer

        #region ObjectManager
        /// <summary>
        /// Holds the IDs of script groups that spawning must skip, and only SpawnStageUnit and
        /// SpawnMonsterBirthPoint consult it. Entries stay until ClearRemovedGroups runs.
        /// </summary>
        private static HashSet<int> _removedGroups = new HashSet<int>();

        /// <summary>
        /// 添加一个移除的脚本Group
        /// </summary>
        /// <param name="groupID">脚本上的ID</param>
        public static void AddRemovedGroup(int groupID)
        {
            // HashSet.Add ignores duplicates, so adding the same group twice has no extra effect.
            _removedGroups.Add(groupID);
        }

        /// <summary>
        /// 判断脚本上的Group是否已经被移除
        /// </summary>
        /// <param name="groupID">脚本上的ID</param>
        /// <returns>true:已移除，false:没有移除</returns>
        public static bool IsRemovedGroup(int groupID)
        {
            return _removedGroups.Contains(groupID);
        }

        /// <summary>
        /// 清楚移除的脚本Group
        /// </summary>
        public static void ClearRemovedGroups()
        {
            // Affects only later spawns. Units already created from those groups stay as they are.
            _removedGroups.Clear();
        }

        /// <summary>
        /// Maps each object type to the unit IDs recorded as spawned. The Spawn methods in this
        /// class never write to it; callers record units through AddSpawnedUnit.
        /// </summary>
        private static Dictionary<int, HashSet<int>> _spawnedUnits = new Dictionary<int, HashSet<int>>();

        /// <summary>
        /// 增加一个脚本类型的Unit
        /// </summary>
        /// <param name="objectType">脚本类型</param>
        /// <param name="unitID">脚本UnitID</param>
        public static void AddSpawnedUnit(int objectType, int unitID)
        {
            HashSet<int> unitSet = null;
            // The set for an object type is created on first use, so a type may have no entry
            // until something is added for it.
            if (!_spawnedUnits.TryGetValue(objectType, out unitSet))
            {
                unitSet = new HashSet<int>();
                _spawnedUnits.Add(objectType, unitSet);
            }

            unitSet.Add(unitID);
        }

        /// <summary>
        /// 判断脚本类型的Unit是否已经存在
        /// </summary>
        /// <param name="objectType">脚本类型</param>
        /// <param name="unitID">脚本UnitID</param>
        /// <returns>true:已存在，false:不存在</returns>
        public static bool IsSpawnedUnit(int objectType, int unitID)
        {
            // ContainsKey guards the indexer, which would throw KeyNotFoundException for a type
            // that was never added.
            return _spawnedUnits.ContainsKey(objectType) && _spawnedUnits[objectType].Contains(unitID);
        }

        /// <summary>
        /// 清楚Spawned的Units
        /// </summary>
        public static void ClearSpawnedUnits()
        {
            // Empties each type's set but keeps the keys, so afterwards IsSpawnedUnit returns
            // false for every ID. Changing the sets' contents is allowed during enumeration
            // because the dictionary itself is not modified.
            var e = _spawnedUnits.GetEnumerator();
            while (e.MoveNext())
            {
                e.Current.Value.Clear();
            }
        }
        #endregion ObjectManager
    }
}
