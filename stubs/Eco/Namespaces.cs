// A stand-in for the Eco game server: the namespaces that the mod imports but takes no type from.
// A namespace with no type leaves no trace in an assembly, so src/TrafficControl.csproj compiles this file into the mod.
namespace Eco.Core.Items { }
namespace Eco.Gameplay.Aliases { }
namespace Eco.Gameplay.Blocks { }
namespace Eco.Gameplay.Components.Storage { }
namespace Eco.Gameplay.Controllers { }
namespace Eco.Gameplay.Economy { }
namespace Eco.Gameplay.Housing { }
namespace Eco.Gameplay.Interactions { }
namespace Eco.Gameplay.Minimap { }
namespace Eco.Gameplay.Modules { }
namespace Eco.Gameplay.Pipes.Gases { }
namespace Eco.Gameplay.Pipes.LiquidComponents { }
namespace Eco.Gameplay.Property { }
namespace Eco.Gameplay.Rendering { }
namespace Eco.Gameplay.Systems.Messaging.Notifications { }
namespace Eco.Gameplay.Systems.Tooltip { }
namespace Eco.Shared.IoC { }
namespace Eco.Shared.Items { }
namespace Eco.Shared.Utils { }
namespace Eco.Shared.View { }
namespace Eco.Simulation.Time { }
namespace Eco.Simulation.Types { }
