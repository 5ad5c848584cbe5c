// Working replacement for the CalcEngine library (class CalcEngine.CalcEngine): the '=' expressions that TypeString builds
// are evaluated by NCalc (NuGet NCalcSync); only CONCATENATE, which NCalc lacks, is added.
using NCalc;

namespace CalcEngine
{
    public class CalcEngine
    {
        public Expression Parse(string text)
        {
            Expression expression = new Expression(text, ExpressionOptions.IgnoreCaseAtBuiltInFunctions);
            expression.Functions["CONCATENATE"] = args => string.Concat(args.Evaluate(0), args.Evaluate(1));
            return expression;
        }
    }
}
