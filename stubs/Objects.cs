/* Stand-in for the bot host's ff14bot.Objects: game objects, characters and auras as plain settable state. */
using System;
using System.Collections.Generic;
using System.Linq;
using Clio.Utilities;
using ff14bot.Enums;

namespace ff14bot.Objects
{
    public class GameObject
    {
        public uint ObjectId { get; set; }
        public string Name { get; set; }
        public Vector3 Location { get; set; }
        public float CombatReach { get; set; }
        public uint CurrentHealth { get; set; }
        public uint MaxHealth { get; set; }
        public float CurrentHealthPercent => MaxHealth == 0 ? 0f : CurrentHealth * 100f / MaxHealth;
        public bool CanAttack { get; set; }
        public virtual bool IsValid => true;
        public GameObject CurrentTarget { get; set; }
        public bool HasTarget => CurrentTarget != null;
        public uint CurrentTargetId => CurrentTarget?.ObjectId ?? 0;

        public float Distance() => Distance(Core.Player.Location);

        public float Distance(GameObject other) => Distance(other.Location);

        public float Distance(Vector3 p) => Location.Distance(p);
    }

    public class Character : GameObject
    {
        public ClassJobType CurrentJob { get; set; }
        public int ClassLevel { get; set; }
        public uint CurrentMana { get; set; }
        public uint MaxMana { get; set; }
        public float CurrentManaPercent => MaxMana == 0 ? 0f : CurrentMana * 100f / MaxMana;
        public bool IsDead => CurrentHealth == 0;
        public bool IsAlive => !IsDead;
        public bool InCombat { get; set; }
        public List<Aura> CharacterAuras { get; set; } = new List<Aura>();

        public bool HasAura(string name) => CharacterAuras.Any(a => a.Name == name);

        public bool HasAura(uint id) => CharacterAuras.Any(a => a.Id == id);

        public bool HasMyAura(string name) => CharacterAuras.Any(a => a.Name == name && a.CasterId == Core.Player.ObjectId);

        public bool HasMyAura(uint id) => CharacterAuras.Any(a => a.Id == id && a.CasterId == Core.Player.ObjectId);

        public Aura GetAuraByName(string name) => CharacterAuras.FirstOrDefault(a => a.Name == name);
    }

    public class BattleCharacter : Character
    {
    }

    public class LocalPlayer : BattleCharacter
    {
    }

    public class Aura
    {
        public uint Id { get; set; }
        public string Name { get; set; }
        public uint CasterId { get; set; }
        public float TimeLeft { get; set; }
        public TimeSpan TimespanLeft => TimeSpan.FromSeconds(TimeLeft);
        public bool IsDispellable { get; set; }
    }
}
