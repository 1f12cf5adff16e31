/*
 * Checks that once the plugin wakes, a database holding a lox cape gives the feather cape Frost
 * and leaves the wool cape alone, while one without a lox cape keeps Fall.
 */
#:package xunit.v3@4.0.3
#:project ../src/FeatherCapeReBuff.csproj
#:property PublishAot=false
using Xunit;

public class FeatherBuffTests
{
    static ItemDrop Cape(string name, string modifier) => new() { name = name, m_itemData = { m_shared = { m_damageModifiers = { new(modifier) } } } };

    /// <summary>
    /// Single throws unless a cape holds exactly one modifier, so this also checks that modifiers
    /// were replaced, not appended.
    /// </summary>
    static IEnumerable<string> Modifiers(ObjectDB objectDB) => objectDB.m_items.Select(cape => cape.m_itemData.m_shared.m_damageModifiers.Single().m_type);

    [Fact]
    public void FeatherCapeGetsLoxCapeModifiers()
    {
        new FeatherCapeReBuff.FeatherBuff().Wake();
        var objectDB = new ObjectDB { m_items = [Cape("CapeLox", "Frost"), Cape("CapeFeather", "Fall"), Cape("CapeWool", "Pierce")] };
        var noLoxCape = new ObjectDB { m_items = [Cape("CapeFeather", "Fall")] };
        objectDB.Wake();
        noLoxCape.Wake();
        Assert.Equal(["Frost", "Frost", "Pierce"], Modifiers(objectDB));
        Assert.Equal(["Fall"], Modifiers(noLoxCape));
    }
}
