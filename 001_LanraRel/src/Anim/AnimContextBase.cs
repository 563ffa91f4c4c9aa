/*
 * Holds the animation resources of one playback, keyed by GUID, next to the template whose units
 * describe them. LoadResources stores the storyboard and then calls a subclass hook that fills the
 * dictionary. Lookups, visibility sweeps and Tick then work over whatever resources were added.
 * The unit searches read the template's unit array rather than the dictionary, so they work before
 * any resource is loaded.
 */
using Metadata;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Anim
{
    public abstract class AnimContextBase
    {
        /// <summary>
        /// Tick threshold; at 0 any non-negative accumulated delta passes, so every call forwards
        /// time at once.
        /// </summary>
        private const float _TICKTIME = 0f;

        public float startTime;

        protected Vector3 position;
        protected Quaternion rotation;

        /// <summary>
        /// Set only by the Position and Rotation setters, so they record that a value was assigned
        /// from outside; nothing here clears them.
        /// </summary>
        protected bool manualPosition,
                       manualRotation;

        protected          AnimTemplate template;

        /// <summary>
        /// Keyed by each resource's GUID; AddResource is the only method here that inserts, and it
        /// skips resources whose GUID is empty.
        /// </summary>
        protected readonly Dictionary<string, AnimResource> resources = new Dictionary<string, AnimResource>();

        private float _deltaTime;

        public StoryBoard storyBoard;

        public      AnimTemplate Template
        {
            get
            {
                return template;
            }
            set
            {
                template = value;
            }
        }

        public Vector3 Position
        {
            get
            {
                return position;
            }
            set
            {
                position = value;
                manualPosition = true;
            }
        }
        public Quaternion Rotation
        {
            get
            {
                return rotation;
            }
            set
            {
                rotation = value;
                manualRotation = true;
            }
        }

        /// <summary>
        /// Reads straight from the template, so the template must be set before TickType or
        /// SkipTime is read.
        /// </summary>
        public AnimTickType TickType
        {
            get
            {
                return template.ticking_type;
            }
        }

        public float SkipTime
        {
            get
            {
                return template.skip_time;
            }
        }

        /// <summary>
        /// The storyboard is stored before the hook runs so that subclass loading code can read it
        /// from the field.
        /// </summary>
        public void LoadResources(StoryBoard _storyBoard,Action onLoaded)
        {
            this.storyBoard = _storyBoard;
            _LoadResources(onLoaded);
        }

        /// <summary>
        /// The default does nothing and never calls onLoaded, so a subclass that loads must invoke
        /// the callback itself.
        /// </summary>
        protected virtual void _LoadResources(Action onLoaded)
        {
        }


        //--- implements methods ---
        public T GetResource<T>(string guid)
        where T : AnimResource
        {
            // Null or empty ids return null rather than reaching the dictionary, whose indexer
            // rejects a null key.
            if(string.IsNullOrEmpty(guid))
            {
                return null;
            }

            if(resources.ContainsKey(guid))
            {
                // The as cast yields null when the stored resource is not a T, so a wrong type
                // reads the same as a missing entry.
                return (resources[guid] as T);
            }

            return null;
        }

        public bool HasResourceOfType(AnimUnitType type)
        {
            foreach(AnimResource resource in resources.Values)
            {
                if(resource is null == false && resource.Type == type)
                {
                    return true;
                }
            }
            return false;
        }

        public List<AnimResource> GetResourcesOfType(AnimUnitType type)
        {
            var resourcesOfType = new List<AnimResource>();

            foreach(AnimResource resource in resources.Values)
            {
                if(resource is null == false && resource.Type == type)
                {
                    resourcesOfType.Add(resource);
                }
            }

            return resourcesOfType;
        }

        /// <summary>
        /// Returns the first match in dictionary enumeration, which follows no documented order, so
        /// with several resources of one type the one returned is not fixed.
        /// </summary>
        public AnimResource GetResourceOfType(AnimUnitType type)
        {
            foreach(AnimResource resource in resources.Values)
            {
                if(resource is null == false && resource.Type == type)
                {
                    return resource;
                }
            }
            return null;
        }

        /// <summary>
        /// Exposes the live dictionary, not a copy, so changes made through it change this context.
        /// </summary>
        public    Dictionary<string, AnimResource> ResourcesDict
        {
            get
            {
                return resources;
            }
        }

        public    IEnumerable<AnimResource> Resources
        {
            get
            {
                return resources.Values;
            }
        }

        public void AddResource(AnimResource r)
        {
            if(!string.IsNullOrEmpty(r.GUID))
            {
                // Dictionary.Add throws ArgumentException if the GUID is already present, so a
                // second resource with the same GUID fails instead of replacing the first.
                resources.Add(r.GUID, r);
            }
        }

        public void RemoveResource(AnimResource r)
        {
            resources.Remove(r.GUID);
        }

        public void HideAllExternalResource()
        {
            foreach(AnimResource resource in Resources)
            {
                if(resource is AnimExternalResource)
                {
                    resource.Visible = false;
                }
            }
        }

        public void ShowAllNonInputExceptExternalResource()
        {
            foreach(AnimResource resource in Resources)
            {
                bool isExternalResource = resource is AnimExternalResource;
                // Cameras and input resources keep their current visibility, as do external ones,
                // which HideAllExternalResource handles on its own.
                if(!isExternalResource && !(resource is AnimCamera) && !resource.Input)
                {
                    resource.Visible = true;
                }
            }
        }

        public void ClearResource()
        {
            resources.Clear();
        }

        public AnimUnit FindUnitWithGuid(string guid)
        {
            // Returns the first match in template array order; units with a null or empty guid
            // never match.
            if(template != null && template.units != null)
            {
                foreach(AnimUnit unit in template.units)
                {
                    if(unit != null && !string.IsNullOrEmpty(unit.guid) && unit.guid == guid)
                    {
                        return unit;
                    }
                }
            }
            return null;
        }

        public AnimUnit FindUnitWithKey(string key)
        {
            if(template != null && template.units != null)
            {
                foreach(AnimUnit unit in template.units)
                {
                    if(unit != null && !string.IsNullOrEmpty(unit.key) && unit.key == key)
                    {
                        return unit;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A null key matches any key, so FindUnitWithType(t) returns the first unit of type t,
        /// while passing a key requires both to match.
        /// </summary>
        public AnimUnit FindUnitWithType(AnimUnitType type, string key = null)
        {
            if(template != null && template.units != null)
            {
                foreach(AnimUnit unit in template.units)
                {
                    if(unit != null && unit.type == type)
                    {
                        if(key == null || unit.key == key)
                        {
                            return unit;
                        }
                    }
                }
            }
            return null;
        }

        public void Tick(float deltatime)
        {
            _deltaTime += deltatime;
            if(_deltaTime >= _TICKTIME)
            {
                // Each resource receives the whole accumulated time. Resources must not be added
                // or removed from inside this loop, because changing a dictionary during foreach
                // throws InvalidOperationException.
                foreach(var thisResourse in resources)
                {
                    thisResourse.Value.Tick(_deltaTime);
                }
                _deltaTime = 0;
            }
        }
    }
}
