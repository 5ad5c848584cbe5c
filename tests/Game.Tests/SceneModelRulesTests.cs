// Rules the scene jobs rest on: conditions and the scene walk.
using Newtonsoft.Json.Linq;
using Render.Models;
using Xunit;
using static Game.Tests.SceneModelTests;

namespace Game.Tests
{
    public class SceneModelRulesTests
    {
        /// <summary>
        /// Builds one condition object from the two sides and the operator, and evaluates it
        /// against an empty second object.
        /// </summary>
        static bool Cond(string a, string op, JToken b)
        {
            return Scene.ConditionObjParse(new JObject { ["a"] = a, ["op"] = op, ["b"] = b }, new JObject());
        }

        [Fact]
        public void ConditionsCompareAsStringsUnlessTheLeftSideIsAnExpression()
        {
            Harness.Reset();
            Db.Install(JObject.Parse("{score:3}"), true);

            // Plain sides compare as text, so 10 and 10.0 differ; a leading = makes the left side
            // an expression, compared by value.
            Assert.False(Cond("10", "=", "10.0"));
            Assert.True(Cond("=10", "=", "10.0"));
            // $${score} puts the value 3 into the text, while ${score} without the extra $ doesn't
            // match; > on text sides gives false here even for 3 against 1.
            Assert.True(Cond("$${score}", "=", "3"));
            Assert.False(Cond("${score}", "=", "3"));
            Assert.False(Cond("$${score}", ">", "1"));
            Assert.True(Cond("=${score}", ">=", "3"));
            Assert.True(Cond("b", "in", new JArray("a", "b")));
            Assert.True(Cond("=${score}", "in", new JArray(1, 3)));
            Assert.True(Cond("=${score}", "notIn", new JArray(1, 2)));

            var jobs = JArray.Parse("[{ifs:[{type:'all',conds:[{a:{from:'=1'},op:'=',b:{from:'1'}},{a:{from:'=1'},op:'=',b:{from:'2'}}],to:'all'},"
                + "{type:'oneOf',conds:[{a:{from:'=1'},op:'=',b:{from:'2'}},{a:{from:'=1'},op:'<',b:{from:'2'}}],to:'one'}],else:{to:'else'}}]");
            // The all block fails on 1 = 2 and the oneOf block passes on 1 < 2, giving one; once
            // both are all, neither passes and the else target is returned.
            Assert.Equal("one", Scene.RunSceneIfJobs(jobs));
            jobs[0]["ifs"][1]["type"] = "all";
            Assert.Equal("else", Scene.RunSceneIfJobs(jobs));
        }

        [Fact]
        public void NextSceneEntersAndClimbsOutOfFolders()
        {
            // Layout: f1 holds folder f2, which holds c; the if scene i holds folder g, which
            // holds gc; s0 and s3 sit at the root by seq.
            var game = new Render.Models.Game(GameJson(SceneJson("s0", 0) + "," + SceneJson("f1", 1, "type:'folder'") + "," + SceneJson("f2", 0, "type:'folder'", "f1")
                + "," + SceneJson("c", 0, "", "f2") + "," + SceneJson("i", 2, "type:'if'") + "," + SceneJson("g", 0, "type:'folder'", "i")
                + "," + SceneJson("gc", 0, "", "g") + "," + SceneJson("s3", 3)));
            string Next(string uuid) => (string)game.NextScene(game.FindSceneByUuid(uuid))?["uuid"];

            // Next enters f1 and f2 down to c, climbs out of both to i rather than into it, and
            // climbs from g and i to s3; after the last scene it gives null.
            Assert.Equal("c", Next("s0"));
            Assert.Equal("i", Next("c"));
            Assert.Equal("s3", Next("gc"));
            Assert.Null(Next("s3"));

            // a scene without seq counts as seq 0, stored or not
            game = new Render.Models.Game(GameJson("{uuid:'a'}," + SceneJson("b", 1)));
            Assert.Equal("b", Next("a"));
            Assert.Equal("b", (string)game.NextScene(new JObject { ["uuid"] = "x" })["uuid"]);
        }
    }
}
