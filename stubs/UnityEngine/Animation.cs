// Stand-in for the Unity engine, which is not rebuilt here: the animator keeps what it is told, and
// its current clip per layer is set from outside, standing for the animation asset.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        static readonly Dictionary<int, string> _hashedNames = new Dictionary<int, string>();

        public float speed = 1f;
        public float playbackTime;

        /// <summary>
        /// Every trigger set, by name, oldest first.
        /// </summary>
        public readonly List<string> triggers = new List<string>();

        readonly List<string> _layers = new List<string> { "Base Layer" };
        readonly Dictionary<int, float> _layerWeights = new Dictionary<int, float>();
        readonly Dictionary<string, bool> _bools = new Dictionary<string, bool>();
        readonly Dictionary<string, float> _floats = new Dictionary<string, float>();
        readonly Dictionary<int, AnimationClip> _currentClips = new Dictionary<int, AnimationClip>();

        public static int StringToHash(string name)
        {
            int hash = -2128831035;
            foreach (char c in name)
                hash = (hash ^ c) * 16777619;
            _hashedNames[hash] = name;
            return hash;
        }

        /// <summary>
        /// The asset stands in here, so every layer asked for exists: a new name gets the next index.
        /// </summary>
        public int GetLayerIndex(string layerName)
        {
            if (_layers.Contains(layerName) == false)
                _layers.Add(layerName);
            return _layers.IndexOf(layerName);
        }

        public void SetLayerWeight(int layerIndex, float weight)
        {
            _layerWeights[layerIndex] = weight;
        }

        public float GetLayerWeight(int layerIndex)
        {
            return _layerWeights.TryGetValue(layerIndex, out float weight) ? weight : (layerIndex == 0 ? 1f : 0f);
        }

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        public void SetTrigger(int id)
        {
            triggers.Add(_hashedNames.TryGetValue(id, out string name) ? name : id.ToString());
        }

        public bool IsInTransition(int layerIndex)
        {
            // Always false in this stub, so callers never wait on a transition; Unity returns true
            // while a layer blends between states.
            return false;
        }

        /// <summary>
        /// The value is dropped in this stub, unlike Unity, which stores the integer parameter for
        /// the controller's conditions.
        /// </summary>
        public void SetInteger(string name, int value)
        {
        }

        public void SetBool(string name, bool value)
        {
            _bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return _bools.TryGetValue(name, out bool value) && value;
        }

        public void SetFloat(string name, float value)
        {
            _floats[name] = value;
        }

        public float GetFloat(string name)
        {
            return _floats.TryGetValue(name, out float value) ? value : 0f;
        }

        /// <summary>
        /// Stand-in's own: the clip the animation asset is playing on that layer.
        /// </summary>
        public void SetCurrentClip(int layerIndex, AnimationClip clip)
        {
            _currentClips[layerIndex] = clip;
        }

        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            if (_currentClips.TryGetValue(layerIndex, out AnimationClip clip) == false || clip == null)
                return new AnimatorClipInfo[0];
            return new[] { new AnimatorClipInfo { clip = clip } };
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimatorClipInfo[] clips = GetCurrentAnimatorClipInfo(layerIndex);
            bool hasLength = clips.Length > 0 && clips[0].clip.length > 0f;
            // The stub sets normalizedTime to playbackTime over the first clip's length: 1 second
            // into a 2-second clip gives 0.5, and no clip gives 0.
            return new AnimatorStateInfo { normalizedTime = hasLength ? playbackTime / clips[0].clip.length : 0f };
        }
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip;
    }

    public struct AnimatorStateInfo
    {
        public float normalizedTime;
    }

    public class RuntimeAnimatorController : Object
    {
    }
}
