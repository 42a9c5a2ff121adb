// Stand-in for Unity's Playables and Timeline packages, as far as the game's camera-target track
// uses them: a graph of playables whose Evaluate advances the root's time and calls OnGraphStart
// and ProcessFrame on the behaviours, as Timeline's director does.
using System;
using System.Collections.Generic;

namespace UnityEngine.Playables
{
    public interface IPlayableBehaviour
    {
    }

    /// <summary>
    /// Only OnGraphStart and ProcessFrame are declared and called here, while Unity's
    /// PlayableBehaviour also has callbacks such as OnPlayableCreate, OnBehaviourPlay,
    /// OnBehaviourPause and PrepareFrame, which this stub neither declares nor calls.
    /// </summary>
    public abstract class PlayableBehaviour : IPlayableBehaviour
    {
        public virtual void OnGraphStart(Playable playable)
        {
        }

        public virtual void ProcessFrame(Playable playable, FrameData info, object playerData)
        {
        }
    }

    public struct FrameData
    {
        /// <summary>
        /// Only deltaTime is carried, while Unity's FrameData also reports the frame's weight,
        /// effective play state and more.
        /// </summary>
        public float deltaTime { get; internal set; }
    }

    public interface IPlayableAsset
    {
        Playable CreatePlayable(PlayableGraph graph, GameObject owner);
    }

    public abstract class PlayableAsset : ScriptableObject, IPlayableAsset
    {
        public abstract Playable CreatePlayable(PlayableGraph graph, GameObject owner);
    }

    public struct PropertyName
    {
        readonly string id;

        public PropertyName(string name)
        {
            id = name;
        }

        public static implicit operator PropertyName(string name)
        {
            return new PropertyName(name);
        }

        public override bool Equals(object other)
        {
            return other is PropertyName p && p.id == id;
        }

        public override int GetHashCode()
        {
            return id == null ? 0 : id.GetHashCode();
        }
    }

    public interface IExposedPropertyTable
    {
        Object GetReferenceValue(PropertyName id, out bool idValid);
    }

    /// <summary>
    /// A scene reference held by an asset: resolved by name through the graph's table, else the
    /// default value.
    /// </summary>
    public struct ExposedReference<T> where T : Object
    {
        public PropertyName exposedName;
        public Object defaultValue;

        public T Resolve(IExposedPropertyTable resolver)
        {
            if (resolver != null)
            {
                Object value = resolver.GetReferenceValue(exposedName, out bool valid);
                if (valid)
                    return value as T;
            }
            return defaultValue as T;
        }
    }

    internal class PlayableNode
    {
        internal GraphData graph;
        internal readonly List<PlayableNode> inputs = new List<PlayableNode>();
        internal bool hasOutput;
        internal double time;
        internal PlayableBehaviour behaviour;
    }

    internal class GraphData
    {
        internal readonly List<PlayableNode> nodes = new List<PlayableNode>();
        internal IExposedPropertyTable resolver;
        internal bool started;
    }

    public struct Playable
    {
        internal PlayableNode node;

        public static Playable Null
        {
            get { return default(Playable); }
        }

        internal static PlayableNode NewNode(PlayableGraph graph, int inputCount, PlayableBehaviour behaviour)
        {
            var node = new PlayableNode { graph = graph.data, behaviour = behaviour };
            for (int i = 0; i < inputCount; i++)
                node.inputs.Add(null);
            graph.data.nodes.Add(node);
            return node;
        }

        public static Playable Create(PlayableGraph graph, int inputCount = 0)
        {
            return new Playable { node = NewNode(graph, inputCount, null) };
        }

        public int GetInputCount()
        {
            return node.inputs.Count;
        }

        public Playable GetInput(int inputPort)
        {
            return new Playable { node = node.inputs[inputPort] };
        }

        public PlayableGraph GetGraph<U>()
        {
            return new PlayableGraph { data = node.graph };
        }

        public double GetTime()
        {
            return node.time;
        }
    }

    public struct ScriptPlayable<T> where T : class, IPlayableBehaviour, new()
    {
        internal PlayableNode node;

        public static ScriptPlayable<T> Create(PlayableGraph graph, int inputCount = 0)
        {
            return new ScriptPlayable<T> { node = Playable.NewNode(graph, inputCount, new T() as PlayableBehaviour) };
        }

        /// <summary>
        /// The behaviour is a copy of the template's serialized fields.
        /// </summary>
        public static ScriptPlayable<T> Create(PlayableGraph graph, T template, int inputCount = 0)
        {
            T behaviour = new T();
            if (template != null)
                Object.CopySerializedFields(template, behaviour, null);
            return new ScriptPlayable<T> { node = Playable.NewNode(graph, inputCount, behaviour as PlayableBehaviour) };
        }

        public T GetBehaviour()
        {
            return node.behaviour as T;
        }

        public static implicit operator Playable(ScriptPlayable<T> playable)
        {
            return new Playable { node = playable.node };
        }

        public static explicit operator ScriptPlayable<T>(Playable playable)
        {
            if (playable.node != null && !(playable.node.behaviour is T))
                throw new InvalidCastException("The playable is not a ScriptPlayable<" + typeof(T).Name + ">.");
            return new ScriptPlayable<T> { node = playable.node };
        }
    }

    public struct PlayableGraph
    {
        internal GraphData data;

        public static PlayableGraph Create()
        {
            return new PlayableGraph { data = new GraphData() };
        }

        public void SetResolver(IExposedPropertyTable resolver)
        {
            data.resolver = resolver;
        }

        public IExposedPropertyTable GetResolver()
        {
            return data.resolver;
        }

        /// <summary>
        /// sourceOutputPort is ignored and the result is always true: a playable only records that
        /// it has some output, while Unity connects the given output port and returns false when
        /// the connection fails.
        /// </summary>
        public bool Connect(Playable source, int sourceOutputPort, Playable destination, int destinationInputPort)
        {
            destination.node.inputs[destinationInputPort] = source.node;
            source.node.hasOutput = true;
            return true;
        }

        /// <summary>
        /// Roots are the playables with no output, in the order they were made.
        /// </summary>
        public Playable GetRootPlayable(int index)
        {
            return new Playable { node = data.nodes.FindAll(n => !n.hasOutput)[index] };
        }

        public void Play()
        {
            if (data.started)
                return;
            data.started = true;
            foreach (PlayableNode node in data.nodes.ToArray())
                if (node.behaviour != null)
                    node.behaviour.OnGraphStart(new Playable { node = node });
        }

        /// <summary>
        /// Advances every playable's time by deltaTime, then processes each root's inputs before the
        /// root itself.
        /// </summary>
        public void Evaluate(float deltaTime)
        {
            Play();
            foreach (PlayableNode node in data.nodes)
                node.time += deltaTime;
            var info = new FrameData { deltaTime = deltaTime };
            foreach (PlayableNode node in data.nodes.FindAll(n => !n.hasOutput))
                Process(node, info);
        }

        static void Process(PlayableNode node, FrameData info)
        {
            foreach (PlayableNode input in node.inputs)
                if (input != null)
                    Process(input, info);
            if (node.behaviour != null)
                node.behaviour.ProcessFrame(new Playable { node = node }, info, null);
        }
    }
}

namespace UnityEngine.Timeline
{
    using UnityEngine.Playables;

    [Flags]
    public enum ClipCaps
    {
        None = 0
    }

    public interface ITimelineClipAsset
    {
        ClipCaps clipCaps { get; }
    }

    public class TimelineClip
    {
        public double start { get; set; }
        public string displayName { get; set; }
        public Object asset { get; set; }
    }

    public abstract class TrackAsset : PlayableAsset
    {
        readonly List<TimelineClip> clips = new List<TimelineClip>();

        public IEnumerable<TimelineClip> GetClips()
        {
            return clips;
        }

        public TimelineClip CreateClip<T>() where T : ScriptableObject, IPlayableAsset
        {
            var clip = new TimelineClip { asset = ScriptableObject.CreateInstance<T>(), displayName = typeof(T).Name };
            clips.Add(clip);
            return clip;
        }

        public virtual Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
        {
            return Playable.Create(graph, inputCount);
        }

        public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
        {
            return Playable.Null;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class TrackClipTypeAttribute : Attribute
    {
        public TrackClipTypeAttribute(Type clipClass)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TrackColorAttribute : Attribute
    {
        public TrackColorAttribute(float r, float g, float b)
        {
        }
    }
}
