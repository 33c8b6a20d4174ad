// Part of the xsp4 stand-in fix (see XspTlsShim.cs): writes a copy of xsp4.exe whose references to
// the Mono.Security TLS types point at XspTlsShim. Usage: mono Retarget.exe <xsp4.exe> <output.exe>
using System;
using Mono.Cecil;

class Retarget
{
    static void Main(string[] args)
    {
        var module = ModuleDefinition.ReadModule(args[0]);
        var shim = new AssemblyNameReference("XspTlsShim", new Version(0, 0, 0, 0));
        module.AssemblyReferences.Add(shim);
        foreach (var type in module.GetTypeReferences())
            if (type.Namespace == "Mono.Security.Protocol.Tls") type.Scope = shim;
        module.Assembly.Name.PublicKey = new byte[0];
        module.Attributes &= ~ModuleAttributes.StrongNameSigned;
        module.Write(args[1]);
    }
}
