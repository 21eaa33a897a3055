using Xunit;
using Zenvidex.Fenvolin.Data;

namespace Core.Tests
{
    /// <summary>Which parameter a list hands out as its owner, the one new rows take their owner from.</summary>
    public class ListOwnerTests
    {
        static T Create<T>() where T : BizObjectList, new()
        {
            var list = new T();
            list.SetCreateParams(new Application());
            return list;
        }

        [Fact]
        public void ListOpenedWithIdZero_TakesItsOwnerFromTheOwnerParameter()
        {
            // ID 0 lists the owner's rows, so the owner is OwnerID, as the default ID -1 gives it.
            var linkedObjects = Create<LinkedObjects>();
            var linkedFiles = Create<LinkedFiles>();
            linkedObjects.Params["ID"].AsLongInt = 0;
            linkedFiles.Params["ID"].AsLongInt = 0;

            Assert.Same(linkedObjects.Params["OwnerID"], linkedObjects.Params[PropertyRole.OwnerID]);
            Assert.Same(linkedFiles.Params["OwnerID"], linkedFiles.Params[PropertyRole.OwnerID]);
        }
    }
}
