/*
 * Keeps a name-to-shader map built from a serialized list, so shader lookups can skip Shader.Find
 * when the list has the shader. init must run before findFromList can hit the map. Both init and
 * findFromList strip "Hidden/" from names, so "Hidden/X" and "X" resolve to the same key. Misses
 * fall back to Shader.Find with the unmodified name, and so does the static find when no instance
 * exists.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    public class ShaderContainer : SingletonMB<ShaderContainer>
    {
        [SerializeField]
        public List<Shader> shaders = new List<Shader>();

        /// <summary>
        /// Empty until init runs, so findFromList before init always falls through to Shader.Find.
        /// </summary>
        private Dictionary<string, Shader> _dictionary = new Dictionary<string, Shader>();

        private void Awake() {
        }

        public void init()
        {
            _dictionary.Clear();
            for (int i = 0; i < shaders.Count; ++i)
            {
                if (shaders[i] != null)
                {
                    string shaderName = shaders[i].name;
                    if (shaderName.Contains("Hidden/"))
                    {
                        shaderName = shaderName.Replace("Hidden/", "");
                    }

                    // On a duplicate key the first shader in list order is kept and later ones are
                    // skipped instead of throwing.
                    if (!_dictionary.ContainsKey(shaderName))
                    {
                        _dictionary.Add(shaderName, shaders[i]);
                    }

                }
            }
        }

        public Shader findFromList(string name)
        {
            string origin_name = name;
            if (name.Contains("Hidden/"))
            {
                name = name.Replace("Hidden/", "");
            }

            Shader s;
            if (_dictionary.TryGetValue(name, out s))
            {
                return s;
            }

            return Shader.Find(origin_name);
        }


        public static Shader find(string name)
        {
            if (ShaderContainer.Instance == null)
            {
                return Shader.Find(name);
            }
            return ShaderContainer.Instance.findFromList(name);
        }

    }

}
