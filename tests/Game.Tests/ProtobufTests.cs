/*
 * Round-trips a small game.json through the generated protobuf Game message: JsonParser reads the
 * JSON, ToByteArray and Parser.ParseFrom rebuild a copy, and the copy must equal the original and
 * keep its nested values.
 */
using Google.Protobuf;
using Xunit;

namespace Game.Tests
{
    public class ProtobufTests
    {
        [Fact]
        public void GameJsonRoundTripsThroughBytes()
        {
            string json = "{\"dataVersion\":\"1\",\"scenes\":[{\"uuid\":\"s1\",\"name\":\"start\"," +
                "\"elements\":[{\"_cid\":\"e1\",\"type\":\"text\",\"text\":\"Hello\",\"style\":{\"x\":10}}]," +
                "\"mounted\":[{\"type\":\"element\",\"to\":\"e1\",\"from\":{\"from\":\"Hi\"}}]}]}";
            var game = JsonParser.Default.Parse<Render.Protobuf.Game.Game>(json);
            var copy = Render.Protobuf.Game.Game.Parser.ParseFrom(game.ToByteArray());
            Assert.Equal(game, copy);
            Assert.Equal("Hello", copy.Scenes[0].Elements[0].Text);
            // From_ is the generated C# name of the inner from field, renamed because it matches
            // the name of its own message.
            Assert.Equal("Hi", copy.Scenes[0].Mounted[0].From.From_.StringValue);
        }
    }
}
