/*
 * Wakes the plugin, then builds and wakes an object database of three capes and prints each cape's
 * damage modifiers; the tests expect the feather cape to show Frost.
 */
#:project ../src/FeatherCapeReBuff.csproj
#:property PublishAot=false
new FeatherCapeReBuff.FeatherBuff().Wake();
var objectDB = new ObjectDB { m_items = [Cape("CapeLox", "Frost"), Cape("CapeFeather", "Fall"), Cape("CapeWool", "Pierce")] };
objectDB.Wake();
foreach (var cape in objectDB.m_items)
    Console.WriteLine($"{cape.name}: {string.Join(", ", cape.m_itemData.m_shared.m_damageModifiers)}");

// The item type is left at its default, Shoulder, the enum's only member.
static ItemDrop Cape(string name, string modifier) => new() { name = name, m_itemData = { m_shared = { m_damageModifiers = { new(modifier) } } } };
