/*
 * Image kinds; member order fixes each implicit integer, from Alert at zero to
 * DependencyObjectToObject at thirteen.
 */
namespace AlneNo.SmartBatch.SbAdmin
{
    enum Images
    {
        Alert,
        DependencyFileExists,
        Job,
        Notification,
        Operation,
        Step,
        Schedule,
        Parameter,
        ParameterGroup,
        Operator,
        Computer,
        ComputerGroup,
        DependencyFileWatch,
        DependencyObjectToObject
    }
}
