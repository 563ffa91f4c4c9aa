/*
 * Keeps one shared registry of animation configs: a name-to-type table filled once at
 * construction, and a type-to-object table filled through AddConfig and read back through
 * GetConfig.
 */
using System;
using System.Collections.Generic;
using Unique;
using UnityEngine;
using Anim;
namespace Anim
{
    public class AnimConfigCollection
    {
        private Dictionary<string,System.Type>  _configNames = new Dictionary<string, System.Type>();
        private Dictionary<System.Type,object> _config = new Dictionary<Type, object>();
        private AnimConfigCollection()
        {
            InitalConfigList();
        }

        /// <summary>
        /// Instance field initializers run before the constructor body, so InitalConfigList can
        /// fill _configNames while this static instance is built.
        /// </summary>
        public static AnimConfigCollection Instatnce = new AnimConfigCollection();
    
        private void InitalConfigList()
        {
            _configNames.Add(AnimCareerConfig.fileName,typeof(AnimCareerConfig));
            
        }
        /// <summary>
        /// The first object registered for a type wins; a later call with the same type is ignored
        /// rather than replacing it.
        /// </summary>
        public void AddConfig(System.Type type,object obj)
        {
            if(!_config.ContainsKey(type))
            {
                _config.Add(type,obj);
            }
        }
        public Dictionary<string,System.Type> GetConfigInfos()
        {
            return _configNames;
        }
        /// <summary>
        /// Returns null when nothing was added for the type.
        /// </summary>
        public object GetConfig(System.Type type)
        {
            object config = null;
            if(_config.TryGetValue(type,out config))
            {
                return config;    
            }
            return null;
        }
    }
}
