// Namespaces that files import and that hold none of the types they use.
namespace Dong { }
namespace Uni { }
namespace DesignPattern { }
namespace GalsafenLib.SystemSecurity { }
