/*
 * Applies baked lightmap settings to the renderers of scene objects found by name, and can
 * static-batch those renderers. For each PrefabLightingData entry the object is looked up
 * globally; location objects use their shade child, and optionally a semiSTATIC child, as the
 * renderer root. Renderers are matched to stored NodeLightingData by position in
 * GetComponentsInChildren order, so the hierarchy must enumerate in the order the data was saved.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Unique.Scene
{
    public class SceneLightingDataAssigner
    {
        #region public methods

        public static void AssignSceneLightingData(SceneLightingData scene_lighting_data, int indexOffset = 0)
        {
            List<PrefabLightingData> prefab_lighting_data_list = scene_lighting_data.prefab_lightmap_datas;

            for (int i = 0; i < prefab_lighting_data_list.Count; i++)
            {
                string prefab_name = prefab_lighting_data_list[i].prefab_name;
                // Falls back to the name Unity gives instantiated copies; entries whose object is
                // not found are skipped.
                GameObject prefab_gameobject = GameObject.Find(prefab_name);
                if (prefab_gameobject == null)
                {
                    prefab_gameobject = GameObject.Find(prefab_name + "(Clone)");
                }

                if (prefab_gameobject != null)
                { 
                    _AssignPrefabLightingData(prefab_lighting_data_list[i], prefab_gameobject, indexOffset);
                }
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Stops at the shorter of the renderer and data lists, and a negative data index leaves
        /// that renderer untouched. indexOffset is added to each stored index: stored 2 with offset
        /// 3 gives lightmapIndex 5.
        /// </summary>
        private static void _AssignPrefabLightingData(PrefabLightingData prefab_lighting_data, GameObject prefab_gameobject, int indexOffset = 0)
        {
            Transform pTrans = prefab_gameobject.transform;
            if (prefab_lighting_data.is_location)
            {
                pTrans = prefab_gameobject.transform.FindChild("shade");
            }
            // A location without a shade child returns here, which also skips the semiSTATIC pass.
            if (pTrans == null)
                return;

            Renderer[] shade_renderer_list = pTrans.GetComponentsInChildren<Renderer>();
            List<NodeLightingData> lightmap_data = prefab_lighting_data.lightmap_datas;
            for (int i = 0; i < shade_renderer_list.Length && i < lightmap_data.Count; i++)
            {
                if (lightmap_data[i].index >= 0)
                {
                    shade_renderer_list[i].lightmapIndex = lightmap_data[i].index + indexOffset;
                    shade_renderer_list[i].lightmapScaleOffset = lightmap_data[i].scale_offset;
                }
            }

            // Cleared so that a non-location object, whose pTrans was its root, stops here instead
            // of running the second pass over the root.
            pTrans = null;
            if (prefab_lighting_data.is_location && prefab_lighting_data.has_static_no_batching)
            {
                pTrans = prefab_gameobject.transform.FindChild("semiSTATIC");
            }
            if (pTrans == null)
                return;

            Renderer[] staticnobatching_shade_renderer_list = pTrans.GetComponentsInChildren<Renderer>();
            List<NodeLightingData> staticnobatching_lightmap_datas = prefab_lighting_data.static_no_batching_lightmap_datas;
            for (int i = 0; i < staticnobatching_shade_renderer_list.Length && i < staticnobatching_lightmap_datas.Count; ++i)
            {
                if (staticnobatching_lightmap_datas[i].index >= 0)
                {
                    staticnobatching_shade_renderer_list[i].lightmapIndex = staticnobatching_lightmap_datas[i].index + indexOffset;
                    staticnobatching_shade_renderer_list[i].lightmapScaleOffset = staticnobatching_lightmap_datas[i].scale_offset;
                }
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Looks objects up by exact name only, without the (Clone) fallback used when assigning.
        /// </summary>
        public static void BatchSceneLightingData(SceneLightingData scene_lighting_data)
        {
            List<PrefabLightingData> prefab_lighting_data_list = scene_lighting_data.prefab_lightmap_datas;

            for (int i = 0; i < prefab_lighting_data_list.Count; i++)
            {
                GameObject prefab_gameobject = GameObject.Find(prefab_lighting_data_list[i].prefab_name);
                if (prefab_gameobject != null)
                {
                    _BatchPrefabLightingData(prefab_lighting_data_list[i], prefab_gameobject);
                }
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Combines every renderer under the root, or under the shade child for locations, into a
        /// static batch rooted at the found object. semiSTATIC renderers are not included, and with
        /// no renderers nothing is combined.
        /// </summary>
        private static void _BatchPrefabLightingData(PrefabLightingData prefab_lighting_data, GameObject prefab_gameobject)
        {
            Transform pTrans = prefab_gameobject.transform;
            if (prefab_lighting_data.is_location)
            {
                pTrans = prefab_gameobject.transform.FindChild("shade");
            }
            if (pTrans == null)
                return;

            Renderer[] shade_renderer_list = pTrans.GetComponentsInChildren<Renderer>();
            
            int count = shade_renderer_list.Length;
            if (count > 0)
            {
                List<GameObject> renderer_gameobject_list = new List<GameObject>(count);
                for (int i = 0; i < count; i++)
                {
                    renderer_gameobject_list.Add(shade_renderer_list[i].gameObject);
                }
                StaticBatchingUtility.Combine(renderer_gameobject_list.ToArray(), prefab_gameobject);
            }
        }

        #endregion
    }
}
