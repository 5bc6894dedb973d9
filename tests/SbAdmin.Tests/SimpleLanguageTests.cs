/*
 * Parses Simple-language text by setting it on a SyntaxEditor Document and reading the document's
 * semantic parse data as a CompilationUnit. The tests then check the function declarations, the
 * statement tree and the syntax errors.
 */
namespace AlneNo.SmartBatch.SbAdmin.Tests
{
   using ActiproSoftware.SyntaxEditor;
   using ActiproSoftware.SyntaxEditor.Addons.Simple;
   using ActiproSoftware.SyntaxEditor.Addons.Simple.Ast;
   using Xunit;

   public class SimpleLanguageTests
   {
      private static CompilationUnit Parse(string text)
      {
         Document document = new Document();
         document.Language = new SimpleSyntaxLanguage();
         document.Text = text;
         // The parse data is read right after Text is set.
         return (CompilationUnit)document.SemanticParseData;
      }

      [Fact]
      public void ProgramGivesItsFunctionDeclarations()
      {
         // The "// one" line between the two functions is not counted as a function, so two are
         // expected.
         CompilationUnit unit = Parse("function add(a, b) {\n   var c;\n   c = a + b * 2;\n   return c;\n}\n\n// one\nfunction one() { return add(1, (2)); }\n");

         Assert.Empty(unit.SyntaxErrors);
         Assert.Equal(2, unit.Functions.Count);
         FunctionDeclaration add = (FunctionDeclaration)unit.Functions[0];
         Assert.Equal("Function add(a, b)", add.DisplayText);
         Assert.Equal(3, add.BlockStatement.Statements.Count);
         // Index 1 is the assignment, because "var c;" is statement 0.
         AssignmentStatement assignment = (AssignmentStatement)add.BlockStatement.Statements[1];
         Assert.Equal("c", assignment.VariableName.Text);
         BinaryExpression sum = (BinaryExpression)assignment.Expression;
         Assert.Equal(OperatorType.Addition, sum.OperatorType);
         // Multiplication binds tighter than addition: a + b * 2 parses as a + (b * 2).
         Assert.Equal(OperatorType.Multiplication, ((BinaryExpression)sum.RightExpression).OperatorType);
         Assert.Equal("Function one()", unit.Functions[1].DisplayText);
      }

      [Fact]
      public void SyntaxErrorIsReportedWhereItIs()
      {
         string text = "function f() {\n   return 1\n}\n";
         CompilationUnit unit = Parse(text);

         Assert.Equal(1, unit.Functions.Count);
         SyntaxError error = (SyntaxError)Assert.Single(unit.SyntaxErrors);
         // The semicolon missing after "return 1" is reported at the offset of the closing brace.
         Assert.Equal(text.IndexOf('}'), error.TextRange.StartOffset);
         Assert.Equal("Unexpected '}'.", error.Message);
      }

      [Fact]
      public void NumberTooLargeForAnIntegerIsReportedAndTheParseGoesOn()
      {
         // 99999999999 is larger than an int's 2,147,483,647. One error is reported, and g is
         // still parsed after it.
         CompilationUnit unit = Parse("function f() { return 99999999999; }\nfunction g() { return 1; }\n");

         Assert.Equal("Number is out of range.", ((SyntaxError)Assert.Single(unit.SyntaxErrors)).Message);
         Assert.Equal(2, unit.Functions.Count);
      }
   }
}
