// Stand-in for the studio toolkit (Hyper and RensaVia): sound, ads, local notifications and the
// manager registry. There is no sound, ad network or device here; each keeps what it was asked to
// do, so a test can read it, and sounds and notifications are logged.
using System;
using System.Collections.Generic;
using RensaVia.AudioManagement;
using UnityEngine;

namespace RensaVia.AudioManagement
{
    public enum ACollectionType
    {
        DoorOpen,
        DoorClosed,
        Alarm,
        TakeIngredient,
        PlaceIngredient,
        Cooking,
        FinishCooking,
        CoinsSingle,
        HeartParticle,
        MenuTap
    }
}

namespace RensaVia.CentrilizedManager
{
    public class HyperToolManager
    {
    }

    public static class HyperManager
    {
        static readonly Dictionary<Type, object> managers = new Dictionary<Type, object>();

        public static object GetManager<T>() where T : class, new()
        {
            if (!managers.TryGetValue(typeof(T), out object manager))
                managers[typeof(T)] = manager = new T();
            return manager;
        }
    }
}

namespace Hyper
{
    public static class Audio
    {
        static ulong nextID;

        /// <summary>
        /// Every sound played, in order, and the looped sounds still playing by id.
        /// </summary>
        public static readonly List<ACollectionType> played = new List<ACollectionType>();
        public static readonly Dictionary<ulong, ACollectionType> looping = new Dictionary<ulong, ACollectionType>();

        public static void PlaySoundFromCollection(ACollectionType type)
        {
            played.Add(type);
            Debug.Log("Sound: " + type);
        }

        public static ulong PlayLoopedSound(ACollectionType type)
        {
            played.Add(type);
            looping[++nextID] = type;
            Debug.Log("Looped sound: " + type);
            return nextID;
        }

        public static void StopLoopedSound(ulong id)
        {
            looping.Remove(id);
        }
    }

    /// <summary>
    /// There is no ad network: no ad is available unless a test's own call makes one so.
    /// </summary>
    public static class Ads
    {
        static bool available;

        public static void MakeAdAvailableForTest(bool isAvailable)
        {
            available = isAvailable;
        }

        public static bool IsAdAvaible()
        {
            return available;
        }

        public static void ShowVideoAd(Action onWatched)
        {
            if (!available)
                return;
            available = false;
            if (onWatched != null)
                onWatched();
        }
    }

    public static class Notifications
    {
        public class Pending
        {
            public int seconds;
            public string body;
            public string title;
        }

        public static readonly List<Pending> pending = new List<Pending>();

        public static void CreateNotification(int seconds, string body, string title)
        {
            pending.Add(new Pending { seconds = seconds, body = body, title = title });
            Debug.Log("Notification in " + seconds + " s: " + title + ": " + body);
        }

        public static void CancelNotifications()
        {
            pending.Clear();
            Debug.Log("Notifications cancelled");
        }
    }
}
