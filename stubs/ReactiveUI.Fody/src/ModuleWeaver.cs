// Stand-in for ReactiveUI.Fody's weaver: the weaving that the [Reactive] attribute of stubs/ReactiveUI.Fody.Helpers asks for.
// Each [Reactive] auto-property's setter becomes
//     this.RaiseAndSetIfChanged(ref <Name>k__BackingField, value, "Name");
// through ReactiveUI's own IReactiveObjectExtensions, so setting it raises PropertyChanging/PropertyChanged.
// A [Reactive] property with a hand-written setter (no backing field of its own) is left as it is;
// [ObservableAsProperty] properties are left to ToPropertyEx.
using System.Collections.Generic;
using System.Linq;
using Fody;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Mono.Cecil.Rocks;

public class ModuleWeaver : BaseModuleWeaver
{
    public override IEnumerable<string> GetAssembliesForScanning()
    {
        yield return "ReactiveUI";
    }

    public override void Execute()
    {
        var raiseAndSetIfChanged = ModuleDefinition.ImportReference(
            FindTypeDefinition("ReactiveUI.IReactiveObjectExtensions").Methods
                .Single(m => m.Name == "RaiseAndSetIfChanged" && m.Parameters.Count == 4));

        foreach (var type in ModuleDefinition.GetTypes())
        {
            foreach (var property in type.Properties.Where(p => p.SetMethod?.HasBody == true &&
                         p.CustomAttributes.Any(a => a.AttributeType.FullName == "ReactiveUI.Fody.Helpers.ReactiveAttribute")))
            {
                var store = property.SetMethod.Body.Instructions.FirstOrDefault(i =>
                    i.OpCode == OpCodes.Stfld && ((FieldReference)i.Operand).Name == $"<{property.Name}>k__BackingField");
                if (store == null)
                {
                    WriteInfo($"{type.FullName}.{property.Name}: setter is not an auto-property's, left as it is");
                    continue;
                }

                var call = new GenericInstanceMethod(raiseAndSetIfChanged);
                call.GenericArguments.Add(type.HasGenericParameters
                    ? type.MakeGenericInstanceType(type.GenericParameters.ToArray())
                    : type);
                call.GenericArguments.Add(property.PropertyType);

                var body = property.SetMethod.Body;
                body.Instructions.Clear();
                var il = body.GetILProcessor();
                il.Emit(OpCodes.Ldarg_0);
                il.Emit(OpCodes.Ldarg_0);
                il.Emit(OpCodes.Ldflda, (FieldReference)store.Operand);
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldstr, property.Name);
                il.Emit(OpCodes.Call, call);
                il.Emit(OpCodes.Pop);
                il.Emit(OpCodes.Ret);
            }
        }
    }
}
